using System;
using System.Collections.ObjectModel;

namespace Valvavel.ServiceCloud.Core
{
    public class GetAvailableServicesCompletedEventArgs : EventArgs
    {
        public ReadOnlyCollection<IServiceInfo> ServiceInfos { get; set; }

        public ServiceCloudException Error { get; set; }

        public bool Succeeded
        {
            get { return Error == null && ServiceInfos != null; }
        }
    }
}
