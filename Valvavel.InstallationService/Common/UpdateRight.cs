// Own code: whether an update may be installed of the installation service, written from its callers (127).
namespace Valvavel.InstallationService.Common
{
    public enum UpdateRight
    {
        UpdateAllowed
    }
}
