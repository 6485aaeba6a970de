using System;

namespace Valvavel.ServiceCloud.Core.UI
{
    /// <summary>
    /// A view's request to change a value; the controller that listens decides.
    /// </summary>
    public class PropertyChangeRequestEventArgs<T> : EventArgs
    {
        public PropertyChangeRequestEventArgs(string propertyName, T requestedValue)
        {
            PropertyName = propertyName;
            RequestedValue = requestedValue;
        }

        public string PropertyName { get; private set; }

        public T RequestedValue { get; private set; }
    }
}
