// Own code: the namespace that the connecting, idle and not-connected states import; whether this machine has a
// network connection at all.
using System.Net.NetworkInformation;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Network
{
    internal static class NetworkAvailability
    {
        public static bool IsAvailable
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }
    }
}
