using System;

namespace Valvavel.ServiceCloud.Core
{
    public class GetServiceInfoCompletedEventArgs : EventArgs
    {
        public string ServiceId { get; set; }

        public string Product { get; set; }

        public string Version { get; set; }

        public IServiceInfo ServiceInfo { get; set; }

        public ServiceCloudException Error { get; set; }
    }
}
