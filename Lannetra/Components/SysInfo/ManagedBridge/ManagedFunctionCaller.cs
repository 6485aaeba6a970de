using System.Security;
using System.Security.AccessControl;
using System.Security.Policy;
using Lannetra.Components.SysInfo.Managed;

namespace Lannetra.Components.SysInfo.ManagedBridge
{
    public class ManagedFunctionCaller : TrustedAppDomainProvider
    {
        /// <summary>
        /// Each instance holds a share of the common domain until it is disposed.
        /// </summary>
        public ManagedFunctionCaller() : base()
        {

        }

        /// <summary>
        /// Runs the SysInfo function with this code in the trusted domain and hands back its result.
        /// </summary>
        public FunctionCallResult CallFunction(string functionName)
        {
            var caller = (IFunctionCaller)_appDomain.CreateInstanceAndUnwrap(typeof(FunctionCaller).Assembly.FullName, typeof(FunctionCaller).FullName);
            return caller.CallFunction(functionName);
        }
    }
}
