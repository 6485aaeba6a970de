// Own code: how an update is installed of the installation service, written from its callers (127).
namespace Valvavel.InstallationService.Common
{
    public enum UserInteraction
    {
        AutomaticInstallation
    }
}
