using System;
using System.Collections.Generic;
using System.Linq;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// A rule: a <see cref="RuleHandler"/> with its arguments.
    /// </summary>
    public class RuleMethod : IRuleMethod
    {
        private readonly RuleHandler _handler;
        private readonly RuleArgs _args;

        public RuleMethod(RuleHandler handler, RuleArgs args)
        {
            _handler = handler;
            _args = args;
        }

        public int Priority
        {
            get
            {
                // AllowNull goes first, so a null value can end the checks of its property.
                CommonRules.ValidationSpecRuleArgs spec = _args as CommonRules.ValidationSpecRuleArgs;
                return spec != null && spec.Spec.Spec == ValidationSpec.AllowNull ? -1 : 0;
            }
        }

        public string RuleName
        {
            get { return _handler.Method.Name + "!" + _args.PropertyName; }
        }

        public IRuleArgs RuleArgs
        {
            get { return _args; }
        }

        public bool Invoke(object target)
        {
            _args.StopProcessing = false;
            return _handler(target, _args);
        }
    }

    /// <summary>
    /// The rules of each business object type, shared by its instances.
    /// </summary>
    public static class SharedValidationRules
    {
        private static readonly Dictionary<Type, List<RuleMethod>> _rules = new Dictionary<Type, List<RuleMethod>>();

        public static bool RulesExistFor(Type objectType)
        {
            lock (_rules)
                return _rules.ContainsKey(objectType);
        }

        internal static List<RuleMethod> GetRules(Type objectType)
        {
            lock (_rules)
            {
                List<RuleMethod> rules;
                if (!_rules.TryGetValue(objectType, out rules))
                    _rules[objectType] = rules = new List<RuleMethod>();
                return rules;
            }
        }
    }

    /// <summary>
    /// Checks the rules of one object: those of its type and those added to the instance.
    /// </summary>
    public class ValidationRules
    {
        private readonly object _target;
        private readonly List<RuleMethod> _instanceRules = new List<RuleMethod>();
        private BrokenRulesCollection _brokenRules = new BrokenRulesCollection(true);

        public ValidationRules(object target)
        {
            _target = target;
        }

        /// <summary>Adds a rule for all objects of the target's type.</summary>
        public void AddRule(RuleHandler handler, RuleArgs args)
        {
            List<RuleMethod> rules = SharedValidationRules.GetRules(_target.GetType());
            lock (rules)
                rules.Add(new RuleMethod(handler, args));
        }

        /// <summary>Adds a rule for this object only.</summary>
        public void AddInstanceRule(RuleHandler handler, RuleArgs args)
        {
            _instanceRules.Add(new RuleMethod(handler, args));
        }

        /// <summary>Runs all rules, property by property in priority order; the broken ones are kept.</summary>
        public void CheckRules()
        {
            List<RuleMethod> shared = SharedValidationRules.GetRules(_target.GetType());
            List<RuleMethod> all;
            lock (shared)
                all = shared.Concat(_instanceRules).ToList();
            BrokenRulesCollection broken = new BrokenRulesCollection(true);
            foreach (IGrouping<string, RuleMethod> property in all.GroupBy(r => r.RuleArgs.PropertyName))
            {
                foreach (RuleMethod rule in property.OrderBy(r => r.Priority))
                {
                    bool ok = rule.Invoke(_target);
                    if (!ok)
                        broken.Add(new BrokenRule(rule));
                    if (rule.RuleArgs.StopProcessing)
                        break;
                }
            }
            _brokenRules = broken;
        }

        public bool HasErrors
        {
            get { return _brokenRules.ErrorCount > 0; }
        }

        public BrokenRulesCollection GetBrokenRules()
        {
            return _brokenRules;
        }
    }
}
