using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// A validation rule on a property or class: a <see cref="ValidationSpec"/> with its arguments (e.g. MaxLength, 50),
    /// or the name of a method <c>bool Method(object sender, RuleArgs args)</c> that checks the value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public sealed class ValidationSpecAttribute : Attribute
    {
        public ValidationSpecAttribute(RuleSeverity severity, ValidationSpec spec)
            : this(severity, spec, null, null)
        {
        }

        public ValidationSpecAttribute(RuleSeverity severity, ValidationSpec spec, object arg1)
            : this(severity, spec, arg1, null)
        {
        }

        public ValidationSpecAttribute(RuleSeverity severity, ValidationSpec spec, object arg1, object arg2)
        {
            Severity = severity;
            Spec = spec;
            Arg1 = arg1;
            Arg2 = arg2;
        }

        /// <summary>A property rule checked by the method <paramref name="methodName"/> of the object.</summary>
        public ValidationSpecAttribute(RuleSeverity severity, string methodName)
            : this(severity, ValidationSpec.Custom, methodName, null)
        {
            MethodName = methodName;
        }

        /// <summary>A rule checked by the method <paramref name="validationMethod"/> of <paramref name="methodOwner"/>.</summary>
        public ValidationSpecAttribute(RuleSeverity severity, ValidationSpec spec, string validationMethod, object methodOwner)
            : this(severity, spec, (object)validationMethod, methodOwner)
        {
            MethodName = validationMethod;
            MethodOwner = methodOwner;
        }

        public RuleSeverity Severity { get; private set; }

        public ValidationSpec Spec { get; private set; }

        public object Arg1 { get; private set; }

        public object Arg2 { get; private set; }

        public string MethodName { get; private set; }

        public object MethodOwner { get; private set; }
    }
}
