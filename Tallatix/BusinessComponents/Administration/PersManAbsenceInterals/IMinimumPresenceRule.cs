/*
 * Editable rule that sets a minimum presence figure for the date span from RuleBegin to RuleEnd,
 * with a description. Id is read-only, while the dates, the figure and the description can be set.
 */
using System;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.Administration.PersManAbsenceInterals
{
    public interface IMinimumPresenceRule : IEditableBusinessObject
    {
        int Id
        {
            get;
        }
        DateTime RuleBegin
        {
            get;
            set;
        }
        DateTime RuleEnd
        {
            get;
            set;
        }
        int MinimumPresence
        {
            get;
            set;
        }
        string Description
        {
            get;
            set;
        }
    }
}
