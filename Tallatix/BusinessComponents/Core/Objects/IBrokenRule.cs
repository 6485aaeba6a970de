/*
 * Read-only view of one failed rule: its name, message, property and severity.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Broken rule interface.
    /// </summary>
    public interface IBrokenRule
    {
        string RuleName { get; }
        string Description { get; }
        string Property { get; }
        RuleSeverity Severity { get; }
    }
}
