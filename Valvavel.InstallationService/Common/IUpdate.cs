// Own code: an update that the installation service offers for an installed product, written from its callers (091, 127).
namespace Valvavel.InstallationService.Common
{
    public interface IUpdate
    {
        string UpdateId { get; }

        string ProductId { get; }
    }
}
