using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using Tallatix.BusinessComponents.Core.Objects.Resources;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// The rule methods behind <see cref="ValidationSpecAttribute"/>.
    /// </summary>
    public static class CommonRules
    {
        /// <summary>Rule arguments that carry the attribute of the rule.</summary>
        public class ValidationSpecRuleArgs : RuleArgs
        {
            private readonly ValidationSpecAttribute _spec;

            public ValidationSpecRuleArgs(string propertyName, ValidationSpecAttribute spec)
                : base(propertyName)
            {
                _spec = spec;
                Severity = spec.Severity;
            }

            public ValidationSpecAttribute Spec
            {
                get { return _spec; }
            }
        }

        /// <summary>Checks a property value against its attribute's spec.</summary>
        public static bool AttributedPropertyRule(object target, RuleArgs e)
        {
            ValidationSpecAttribute spec = ((ValidationSpecRuleArgs)e).Spec;
            PropertyInfo property = target.GetType().GetProperty(e.PropertyName);
            if (property == null)
                throw new ArgumentException(string.Format(CultureInfo.CurrentUICulture, Exceptions.PropertyNameDoesNotExist, e.PropertyName));
            object value = property.GetValue(target, null);
            string name = target is BusinessObjectBase ? ((BusinessObjectBase)target).GetLocalizedPropertyName(e.PropertyName) : e.PropertyName;
            string text = value == null ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
            switch (spec.Spec)
            {
                case ValidationSpec.AllowNull:
                    e.StopProcessing = value == null;
                    return true;
                case ValidationSpec.NotNull:
                    return Check(e, !string.IsNullOrEmpty(text), "{0} must not be empty.", name);
                case ValidationSpec.MinLength:
                    return Check(e, (text ?? "").Length >= Convert.ToInt32(spec.Arg1, CultureInfo.InvariantCulture),
                        "{0} needs at least {1} characters.", name, spec.Arg1);
                case ValidationSpec.MaxLength:
                    // A length given for another context does not apply.
                    if (spec.Arg2 is string && target is BusinessObjectBase && ((BusinessObjectBase)target).Instance.Context != null
                        && ((BusinessObjectBase)target).Instance.Context.Name != (string)spec.Arg2)
                        return true;
                    return Check(e, (text ?? "").Length <= Convert.ToInt32(spec.Arg1, CultureInfo.InvariantCulture),
                        "{0} may have at most {1} characters.", name, spec.Arg1);
                case ValidationSpec.MinMax:
                    if (value == null)
                        return true;
                    IComparable comparable = (IComparable)value;
                    return Check(e, comparable.CompareTo(Convert.ChangeType(spec.Arg1, value.GetType(), CultureInfo.InvariantCulture)) >= 0
                            && comparable.CompareTo(Convert.ChangeType(spec.Arg2, value.GetType(), CultureInfo.InvariantCulture)) <= 0,
                        "{0} must lie between {1} and {2}.", name, spec.Arg1, spec.Arg2);
                case ValidationSpec.RegEx:
                    return string.IsNullOrEmpty(text) || Check(e, Regex.IsMatch(text, Pattern(spec)), "{0} has an invalid format.", name);
                case ValidationSpec.Custom:
                    return InvokeMethod(target, target, e);
                default:
                    return true;
            }
        }

        /// <summary>Checks the object with its own method named by the attribute.</summary>
        public static bool AttributedCustomRule(object target, RuleArgs e)
        {
            return InvokeMethod(target, target, e);
        }

        /// <summary>Relation rules between an object and its children; nothing to check on the object itself.</summary>
        public static bool AttributedRelationRule(object target, RuleArgs e)
        {
            return true;
        }

        /// <summary>Checks the object with the method of the owner that added the instance rule.</summary>
        public static bool InstanceCustomRule(object target, RuleArgs e)
        {
            return InvokeMethod(((ValidationSpecRuleArgs)e).Spec.MethodOwner, target, e);
        }

        private static bool InvokeMethod(object owner, object target, RuleArgs e)
        {
            string methodName = (string)((ValidationSpecRuleArgs)e).Spec.Arg1;
            Type type = owner as Type ?? owner.GetType();
            MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static,
                null, new[] { typeof(object), typeof(RuleArgs) }, null);
            if (method == null)
                throw new ArgumentException(string.Format(CultureInfo.CurrentUICulture, Exceptions.CustomValidationMethodDoesNotExist, methodName));
            return (bool)method.Invoke(method.IsStatic ? null : owner, new object[] { target, e });
        }

        private static bool Check(RuleArgs e, bool ok, string message, params object[] args)
        {
            if (!ok)
                e.Description = string.Format(CultureInfo.CurrentUICulture, message, args);
            return ok;
        }

        private static string Pattern(ValidationSpecAttribute spec)
        {
            if (spec.Arg1 is string)
                return (string)spec.Arg1;
            switch ((RegexSpec)spec.Arg1)
            {
                case RegexSpec.EMail: return @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
                case RegexSpec.TelephoneNumber: return @"^\+?[0-9 ()/\-]+$";
                case RegexSpec.Plz: return @"^[0-9]{4,5}$";
                case RegexSpec.Currency: return @"^-?[0-9]+([.,][0-9]{1,2})?$";
                default: return (string)spec.Arg2 ?? ".*";
            }
        }
    }
}
