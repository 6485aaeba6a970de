using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Arguments of a validation rule: the property it checks, its severity, and the message a failing rule leaves.
    /// </summary>
    public class RuleArgs : IRuleArgs
    {
        private readonly string _propertyName;

        public RuleArgs(string propertyName)
        {
            _propertyName = propertyName;
            Severity = RuleSeverity.Error;
        }

        public string PropertyName
        {
            get { return _propertyName; }
        }

        public string Description { get; set; }

        public RuleSeverity Severity { get; set; }

        /// <summary>
        /// Set by a rule to skip the remaining rules of the same property.
        /// </summary>
        public bool StopProcessing { get; set; }

        public override string ToString()
        {
            return _propertyName;
        }
    }
}
