// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;

namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// Named values of a work item; each change is announced with the old and the new value.
    /// </summary>
    public class State
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public object this[string key]
        {
            get
            {
                object value;
                _values.TryGetValue(key, out value);
                return value;
            }
            set
            {
                object oldValue = this[key];
                _values[key] = value;
                if (StateChanged != null)
                {
                    StateChanged(this, new StateChangedEventArgs(key, value, oldValue));
                }
            }
        }

        public bool Contains(string key)
        {
            return _values.ContainsKey(key);
        }

        public void Remove(string key)
        {
            _values.Remove(key);
        }
    }

    public class StateChangedEventArgs : EventArgs
    {
        private readonly string _key;
        private readonly object _newValue;
        private readonly object _oldValue;

        public StateChangedEventArgs(string key, object newValue)
            : this(key, newValue, null)
        {
        }

        public StateChangedEventArgs(string key, object newValue, object oldValue)
        {
            _key = key;
            _newValue = newValue;
            _oldValue = oldValue;
        }

        public string Key { get { return _key; } }

        public object NewValue { get { return _newValue; } }

        public object OldValue { get { return _oldValue; } }
    }

    /// <summary>
    /// A presenter property that follows the work item's state value of the same key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class StateDependencyAttribute : Attribute
    {
        private readonly string _id;

        public StateDependencyAttribute(string id)
        {
            _id = id;
        }

        public string Id { get { return _id; } }
    }

    /// <summary>
    /// Subscribes a method to the "StateChanged" topic that presenters publish.
    /// </summary>
    public sealed class StateChangedAttribute : EventBroker.EventSubscriptionAttribute
    {
        public const string Topic = "StateChanged";

        public StateChangedAttribute(string key)
            : base(Topic)
        {
        }
    }

    public interface IStateChangedNotification
    {
        void StateChangedNotification(object sender, StateChangedEventArgs e);
    }
}
