using System.ComponentModel;

namespace EBalanceData.Common
{
    /// <summary>
    /// Event-Args for extended property-changed event, which holds old- and new-value of changed property.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PropertyChangedExtendedEventArgs<T> : PropertyChangedEventArgs
    {
        /// <summary>
        /// Gets the old value in a property changed notification
        /// </summary>
        public virtual T OldValue { get; private set; }

        /// <summary>
        /// Gets the new value in a property changed notification
        /// </summary>
        public virtual T NewValue { get; private set; }

        /// <summary>
        /// Values are stored as given; the base class keeps the property name.
        /// </summary>
        public PropertyChangedExtendedEventArgs(string propertyName, T oldValue, T newValue)
            : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
