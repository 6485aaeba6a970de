// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using Tallatix.ApplicationFrame.CompositeUI.EventBroker;

namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// Values that the smart parts of a work item share by key. A value remembers the smart part that set it,
    /// so that it is handed on to the other smart parts only. Presenters publish changes on the
    /// "SmartPartDependencyChanged" topic; this list takes them, stores them and announces them on
    /// "SmartPartDependenciesChanged".
    /// </summary>
    public class SmartPartDependencies
    {
        private readonly Dictionary<string, SmartPartDependencyValue> _values = new Dictionary<string, SmartPartDependencyValue>();

        public event EventHandler<SmartPartDependenciesChangedEventArgs> SmartPartDependenciesChanged;

        [EventPublication(SmartPartDependenciesChangedAttribute.Topic, PublicationScope.Descendants)]
        public event EventHandler<SmartPartDependenciesChangedEventArgs> Changed;

        public object GetValue(string smartPartId, string key)
        {
            SmartPartDependencyValue value;
            return _values.TryGetValue(key, out value) ? value.Value : null;
        }

        public void SetValue(string smartPartId, string key, object value)
        {
            SmartPartDependencyValue entry = new SmartPartDependencyValue(smartPartId, value);
            _values[key] = entry;
            SmartPartDependenciesChangedEventArgs e = new SmartPartDependenciesChangedEventArgs(key, entry);
            if (SmartPartDependenciesChanged != null)
            {
                SmartPartDependenciesChanged(this, e);
            }
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        [EventSubscription(SmartPartDependencyChangedEventArgs.Topic)]
        public void OnSmartPartDependencyChanged(object sender, SmartPartDependencyChangedEventArgs e)
        {
            SetValue(e.SmartPartId, e.Key, e.Value);
        }
    }

    public class SmartPartDependencyValue
    {
        private readonly string _smartPartId;
        private readonly object _value;

        public SmartPartDependencyValue(string smartPartId, object value)
        {
            _smartPartId = smartPartId;
            _value = value;
        }

        public object Value { get { return _value; } }

        /// <summary>
        /// True for every smart part but the one that set the value.
        /// </summary>
        public bool IsForSmartPartId(string smartPartId)
        {
            return smartPartId != _smartPartId;
        }
    }

    public class SmartPartDependenciesChangedEventArgs : EventArgs
    {
        private readonly string _key;
        private readonly SmartPartDependencyValue _value;

        public SmartPartDependenciesChangedEventArgs(string key, SmartPartDependencyValue value)
        {
            _key = key;
            _value = value;
        }

        public string Key { get { return _key; } }

        public SmartPartDependencyValue Value { get { return _value; } }
    }

    /// <summary>
    /// What a presenter publishes when one of its smart-part dependent properties changes.
    /// </summary>
    public class SmartPartDependencyChangedEventArgs : EventArgs
    {
        public const string Topic = "SmartPartDependencyChanged";

        private readonly string _smartPartId;
        private readonly string _key;
        private readonly object _value;

        public SmartPartDependencyChangedEventArgs(string smartPartId, string key, object value)
        {
            _smartPartId = smartPartId;
            _key = key;
            _value = value;
        }

        public string SmartPartId { get { return _smartPartId; } }

        public string Key { get { return _key; } }

        public object Value { get { return _value; } }
    }

    /// <summary>
    /// A presenter property shared with the other smart parts of the work item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SmartPartDependencyAttribute : Attribute
    {
        private readonly string _stateKey;

        public SmartPartDependencyAttribute(string stateKey)
        {
            _stateKey = stateKey;
        }

        public string StateKey { get { return _stateKey; } }
    }

    /// <summary>
    /// A property that the builder fills with the work item's <see cref="SmartPartDependencies"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SmartPartDependenciesListDependencyAttribute : Attribute
    {
    }

    /// <summary>
    /// Subscribes a method to the changes that <see cref="SmartPartDependencies"/> announces.
    /// </summary>
    public sealed class SmartPartDependenciesChangedAttribute : EventSubscriptionAttribute
    {
        public const string Topic = "SmartPartDependenciesChanged";

        public SmartPartDependenciesChangedAttribute(string key)
            : base(Topic)
        {
        }
    }

    public interface ISmartPartDependencyChangedNotification
    {
        void OnSmartPartDependenciesChanged(object sender, SmartPartDependenciesChangedEventArgs e);
    }
}
