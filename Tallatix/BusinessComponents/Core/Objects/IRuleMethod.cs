/*
 * A named validation rule with priority and arguments, invoked on a target.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IRuleMethod
    {
        int Priority { get; }
        string RuleName { get; }
        IRuleArgs RuleArgs { get; }
        bool Invoke(object target);
    }
}
