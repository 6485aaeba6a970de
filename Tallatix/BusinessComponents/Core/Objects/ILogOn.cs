/*
 * Covers the database session lifecycle: starting the database, logging on or off, selecting or
 * closing a company, reconnecting, and querying connection state.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Interface for logging on and off the database.
    /// </summary>
    public interface ILogOn
    {
        int CompanyId { get; }

        void StartDatabase();

        void LogOn(string user, string password);

        void LogOnWithWindowsUserCredentials(string user, string password);

        void LogOff();

        bool IsConnected();

        void SelectCompany(int id);

        void CloseCompany();

        void Reconnect();

        bool IsConnectedToCompany();

        bool RunningAttached { get; }
    }
}
