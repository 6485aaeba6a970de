using System.Security;
using System.Security.AccessControl;
using System.Security.Policy;

namespace Lannetra.Components.SysInfo.ManagedBridge
{
    internal class ManagedFunctionCaller : TrustedAppDomainProvider
    {
        /// <summary>
        /// Each instance holds a share of the common domain until it is disposed.
        /// </summary>
        public ManagedFunctionCaller() : base()
        {

        }
    }
}
