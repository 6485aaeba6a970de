using System;
using System.Collections.Generic;

namespace Valvavel.ServiceCloud.Core.UI
{
    /// <summary>
    /// The change-request listeners of a view, by property name.
    /// </summary>
    public class ChangeRequestEvents
    {
        private readonly object _sender;
        private readonly Dictionary<string, Delegate> _handlers = new Dictionary<string, Delegate>();

        public ChangeRequestEvents(object sender)
        {
            _sender = sender;
        }

        public void RegisterListener<T>(string propertyName, EventHandler<PropertyChangeRequestEventArgs<T>> handler)
        {
            Delegate existing;
            _handlers.TryGetValue(propertyName, out existing);
            _handlers[propertyName] = Delegate.Combine(existing, handler);
        }

        public void UnRegisterListener<T>(string propertyName, EventHandler<PropertyChangeRequestEventArgs<T>> handler)
        {
            Delegate existing;
            if (_handlers.TryGetValue(propertyName, out existing))
            {
                _handlers[propertyName] = Delegate.Remove(existing, handler);
            }
        }

        public void RaiseEvent<T>(string propertyName, T requestedValue)
        {
            Delegate handlers;
            if (_handlers.TryGetValue(propertyName, out handlers) && handlers != null)
            {
                ((EventHandler<PropertyChangeRequestEventArgs<T>>)handlers)(_sender, new PropertyChangeRequestEventArgs<T>(propertyName, requestedValue));
            }
        }
    }
}
