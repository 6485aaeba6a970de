using System;

namespace Lannetra.Components.SysInfo.Managed
{
    /// <summary>
    /// Component that may be called from Desktop Admin Agent.
    /// </summary>
    public class FunctionCaller : MarshalByRefObject, IFunctionCaller
    {
        #region IFunctionCaller Members

        /// <summary>
        /// Calls the a function.
        /// </summary>
        /// <param name="functionName"> The function code. </param>
        /// <returns> Function result object. </returns>
        public FunctionCallResult CallFunction(string functionName)
        {
            // An unknown or mismatched code yields null, which becomes a result with Succeeded
            // false and empty message and rating.
            IFunction func = FunctionFactory.GetFunction(functionName);
            if (func == null)
            {
                // The requested code is echoed back as the name so the caller can tell which
                // request was not recognized.
                return new FunctionCallResult
                           {
                               FunctionFullName = functionName,
                               FunctionMessage = string.Empty,
                               FunctionRating = string.Empty,
                               Succeeded = false
                           };
            }
            else
            {
                return func.Call();
            }
        }

        #endregion
    }
}
