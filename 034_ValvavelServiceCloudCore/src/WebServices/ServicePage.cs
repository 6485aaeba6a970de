using System.ServiceModel;

namespace Valvavel.ServiceCloud.Core.WebServices
{
    public class ServicePage : IConfigureWebservice
    {
        public bool AutoConfigure
        {
            get
            {
                return true;
            }
        }
    }
}
