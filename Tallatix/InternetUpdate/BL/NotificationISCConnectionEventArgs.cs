/*
 * Event data reporting whether a connection error was signaled, together with the matching error
 * message.
 */
using System;

namespace Tallatix.InternetUpdate.BL
{
    public class NotificationISCConnectionEventArgs : EventArgs
    {
        public bool ConnectionErrorSignaled { get; private set; }
        public string ConnectionErrorMessage { get; private set; }

        public NotificationISCConnectionEventArgs(bool connectionError, string errorMessage)
        {
            ConnectionErrorSignaled = connectionError;
            ConnectionErrorMessage = errorMessage;
        }
    }
}
