/*
 * Log view contract that exposes only the index of the selected log event.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    public interface ILogView
    {
        int GetSelectedEventIndex();
    }
}
