namespace Lannetra.Components.SysInfo.Managed
{
    /// <summary>
    /// Interface to call functions from Desktop Admin Agent.
    /// </summary>
    public interface IFunctionCaller
    {
        /// <summary>
        /// Calls the function.
        /// </summary>
        /// <param name="functionName"> The function name. </param>
        /// <returns> Function result object. </returns>
        FunctionCallResult CallFunction(string functionName);
    }
}
