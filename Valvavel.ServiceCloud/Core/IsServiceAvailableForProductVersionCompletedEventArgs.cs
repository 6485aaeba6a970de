using System;

namespace Valvavel.ServiceCloud.Core
{
    public class IsServiceAvailableForProductVersionCompletedEventArgs : EventArgs
    {
        public string ServiceId { get; set; }

        public bool IsAvailable { get; set; }

        public ServiceCloudException Error { get; set; }
    }
}
