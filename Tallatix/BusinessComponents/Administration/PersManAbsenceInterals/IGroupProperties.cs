using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.PersManAbsenceInterals
{
    /// <summary>
    /// Absence settings for one group: a minimum presence plus dated vacation blockers and presence
    /// rules.
    /// </summary>
    public interface IGroupProperties : IEditableBusinessObject
    {
        /// <summary>
        /// ID dieser Eigenschaften
        /// </summary>
        int Id
        {
            get;
        }

        /// <summary>
        /// ID der zugehörigen Gruppe
        /// </summary>
        int GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Mindestanwesenheit der Gruppe
        /// </summary>
        int MinimumPresence
        {
            get;
            set;
        }

        IVacationBlockerCollection VacationBlockerList { get; }

        IMinimumPresenceRuleCollection MinimumPresenceRuleList { get; }
    }
}
