/*
 * Captures a failed validation rule as a read-only record: the internal constructor copies the
 * rule's name and its arguments' description, property name and severity into fields, and the
 * IBrokenRule properties return those copies.
 */
using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    [Serializable]
    public class BrokenRule : IBrokenRule
    {
        private string _ruleName;
        private string _description;
        private string _property;
        private RuleSeverity _severity;

        /// <summary>
        /// Values are read once here, so later changes to the rule's arguments do not show up in
        /// this object.
        /// </summary>
        internal BrokenRule(IRuleMethod rule)
        {
            this._ruleName = rule.RuleName;
            this._description = rule.RuleArgs.Description;
            this._property = rule.RuleArgs.PropertyName;
            this._severity = rule.RuleArgs.Severity;
        }

        #region IBrokenRule Members

        public string RuleName
        {
            get { return this._ruleName; }
        }

        public string Description
        {
            get { return this._description; }
        }

        public string Property
        {
            get { return this._property; }
        }

        public RuleSeverity Severity
        {
            get { return this._severity; }
        }

        #endregion
    }
}
