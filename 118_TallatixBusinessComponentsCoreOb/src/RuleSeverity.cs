namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Rule Severity
    /// </summary>
    public enum RuleSeverity
    {
        /// <summary>
        /// Indicates an Error.
        /// </summary>
        Error,
        /// <summary>
        /// Indicates a Warning.
        /// </summary>
        Warning,
        /// <summary>
        /// Indicates an informational message.
        /// </summary>
        Information,
        /// <summary>
        /// Indicates that no rule is broken.
        /// </summary>
        Ok
    }
}
