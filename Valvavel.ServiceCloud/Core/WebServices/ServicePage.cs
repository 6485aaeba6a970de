/*
 * Reports AutoConfigure as true for every ServicePage, through the IConfigureWebservice interface.
 */
using System.ServiceModel;

namespace Valvavel.ServiceCloud.Core.WebServices
{
    public partial class ServicePage : IConfigureWebservice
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
