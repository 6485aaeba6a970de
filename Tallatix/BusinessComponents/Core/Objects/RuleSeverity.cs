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
        Ok,
        /// <summary>
        /// The severity is not known yet (the frame's presenters start their search with it).
        /// </summary>
        Unknown,
        /// <summary>
        /// Indicates a problem, which the frame's views mark like an error.
        /// </summary>
        Problem
    }
}
