using System;
using System.ComponentModel;
using System.Linq;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// The rules an object broke at its last check, bindable for display.
    /// </summary>
    [Serializable]
    public class BrokenRulesCollection : BindingList<BrokenRule>, IBrokenRulesCollection
    {
        private readonly bool _hasTarget;

        /// <param name="hasTarget">Whether the rules belong to an object that a view can focus.</param>
        public BrokenRulesCollection(bool hasTarget)
        {
            _hasTarget = hasTarget;
            AllowNew = false;
        }

        public bool HasTarget
        {
            get { return _hasTarget; }
        }

        public int ErrorCount
        {
            get { return this.Count(r => r.Severity == RuleSeverity.Error); }
        }

        public int WarningCount
        {
            get { return this.Count(r => r.Severity == RuleSeverity.Warning); }
        }

        public int InformationCount
        {
            get { return this.Count(r => r.Severity == RuleSeverity.Information); }
        }

        /// <summary>The first broken error rule of the property, or null.</summary>
        public IBrokenRule GetFirstBrokenRule(string property)
        {
            return GetFirstMessage(property, RuleSeverity.Error);
        }

        /// <summary>The first broken rule of the property, whatever its severity, or null.</summary>
        public IBrokenRule GetFirstMessage(string property)
        {
            return this.FirstOrDefault(r => r.Property == property);
        }

        public IBrokenRule GetFirstMessage(string property, RuleSeverity severity)
        {
            return this.FirstOrDefault(r => r.Property == property && r.Severity == severity);
        }
    }
}
