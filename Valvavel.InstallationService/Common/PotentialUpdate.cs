// Own code: an update the installation service knows for a product but may not install yet, written from its callers (091).
namespace Valvavel.InstallationService.Common
{
    public class PotentialUpdate
    {
        public string ProductId { get; set; }
    }
}
