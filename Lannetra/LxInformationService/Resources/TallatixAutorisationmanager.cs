/*
 * WCF authorization manager whose access check returns true for every operation, whatever action
 * the message carries.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Lannetra.LxInformationService.Resources
{
    public class TallatixAutorisationmanager : ServiceAuthorizationManager
    {
        protected override bool CheckAccessCore(OperationContext operationContext)
        {
            string operationName = operationContext.RequestContext.RequestMessage.Headers.Action;
            return true;
        }
    }
}
