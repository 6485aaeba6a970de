namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Rule Arguments - Interface.
    /// </summary>
    public interface IRuleArgs
    {
        /// <summary>
        /// Name of the property being checked. Description and Severity are settable so the rule
        /// can set its own message and level.
        /// </summary>
        string PropertyName { get; }
        string Description { get; set; }
        RuleSeverity Severity { get; set; }

        /// <summary>
        /// Stop Propcessing rules or not.
        /// </summary>
        bool StopProcessing { get; set; }
    }
}
