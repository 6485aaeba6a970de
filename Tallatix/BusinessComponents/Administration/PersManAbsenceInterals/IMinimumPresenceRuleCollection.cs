using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.PersManAbsenceInterals
{
    /// <summary>
    /// The minimum presence rules of a group.
    /// </summary>
    public interface IMinimumPresenceRuleCollection : IBusinessBindingList<IMinimumPresenceRule>
    {
    }
}
