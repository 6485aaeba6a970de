/*
 * Bindable list of broken rules that counts them per severity and finds the first rule or message
 * for a given property.
 */
using System.Collections;
using System.ComponentModel;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Broken rules collection interface.
    /// </summary>
    public interface IBrokenRulesCollection: IBindingList, IList, ICollection, IEnumerable, ICancelAddNew, IRaiseItemChangedEvents
    {
        int ErrorCount { get; }

        int WarningCount { get; }

        int InformationCount { get; }
        IBrokenRule GetFirstBrokenRule(string property);

        IBrokenRule GetFirstMessage(string property);

        /// <summary>
        /// Narrows the search to messages of one severity.
        /// </summary>
        IBrokenRule GetFirstMessage(string property, RuleSeverity severity);
    }
}
