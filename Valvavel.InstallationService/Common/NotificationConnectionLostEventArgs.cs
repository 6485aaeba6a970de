// Own code: the loss of the connection to the service of the installation service, written from its callers (127).
using System;

namespace Valvavel.InstallationService.Common
{
    public class NotificationConnectionLostEventArgs : EventArgs
    {
    }
}
