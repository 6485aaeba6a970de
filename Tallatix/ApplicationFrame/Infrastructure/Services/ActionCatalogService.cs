// Own code: missing types of this part, written from their callers (SmartClientApplication,
// UserControlShellApplication) and 109's ActionDelegateService, IActionCondition.
using System.Collections.Generic;
using Tallatix.ApplicationFrame.CompositeUI;

namespace Tallatix.ApplicationFrame.Infrastructure.Services
{
    /// <summary>
    /// Named actions: their implementations, and the conditions that must allow one before it runs.
    /// </summary>
    public interface IActionCatalogService
    {
        bool CanExecute(string action, WorkItem context, object caller, object target);

        void Execute(string action, WorkItem context, object caller, object target);

        void RegisterActionImplementation(string action, ActionDelegateService actionDelegate);

        void RemoveActionImplementation(string action);

        void RegisterGeneralCondition(IActionCondition actionCondition);

        void RegisterSpecificCondition(string action, IActionCondition actionCondition);
    }

    public class ActionCatalogService : IActionCatalogService
    {
        private readonly Dictionary<string, ActionDelegateService> _actions = new Dictionary<string, ActionDelegateService>();
        private readonly List<IActionCondition> _generalConditions = new List<IActionCondition>();
        private readonly Dictionary<string, List<IActionCondition>> _specificConditions = new Dictionary<string, List<IActionCondition>>();

        public bool CanExecute(string action, WorkItem context, object caller, object target)
        {
            foreach (IActionCondition condition in _generalConditions)
            {
                if (!condition.CanExecute(action, context, caller, target))
                {
                    return false;
                }
            }
            List<IActionCondition> conditions;
            if (_specificConditions.TryGetValue(action, out conditions))
            {
                foreach (IActionCondition condition in conditions)
                {
                    if (!condition.CanExecute(action, context, caller, target))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the action's implementation where one is registered and the conditions allow it.
        /// </summary>
        public void Execute(string action, WorkItem context, object caller, object target)
        {
            ActionDelegateService implementation;
            if (_actions.TryGetValue(action, out implementation) && CanExecute(action, context, caller, target))
            {
                implementation(caller, target);
            }
        }

        public void RegisterActionImplementation(string action, ActionDelegateService actionDelegate)
        {
            _actions[action] = actionDelegate;
        }

        public void RemoveActionImplementation(string action)
        {
            _actions.Remove(action);
        }

        public void RegisterGeneralCondition(IActionCondition actionCondition)
        {
            _generalConditions.Add(actionCondition);
        }

        public void RegisterSpecificCondition(string action, IActionCondition actionCondition)
        {
            List<IActionCondition> conditions;
            if (!_specificConditions.TryGetValue(action, out conditions))
            {
                _specificConditions.Add(action, conditions = new List<IActionCondition>());
            }
            conditions.Add(actionCondition);
        }
    }
}
