namespace Lannetra.Components.SysInfo.Managed
{
    /// <summary>
    /// Class represents a function that may be called through Desktop Admin Agent.
    /// </summary>
    internal interface IFunction
    {
        /// <summary>
        /// Calls this instance.
        /// </summary>
        /// <returns> Function result object. </returns>
        FunctionCallResult Call();
    }
}
