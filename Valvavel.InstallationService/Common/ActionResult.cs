// Own code: the result of a download or an installation of the installation service, written from its callers (127).
namespace Valvavel.InstallationService.Common
{
    public enum ActionResult
    {
        Finished,
        Canceled,
        Error,
        Succeeded,
        RestartRequired,
        Failed,
        Cancelled,
        ApplicationNotFoundVersionMissmatch,
        NotYetImplemented,
        NotApplicable,
        NotExecuted
    }
}
