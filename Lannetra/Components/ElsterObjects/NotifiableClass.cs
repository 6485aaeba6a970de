using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// General Base class to encapsulate PropertyChanged event
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Notifiable")]
    public abstract class NotifiableClass
    {
        /// <summary>
        /// Rises for property change
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes the PropertyChanged event
        /// </summary>
        /// <param name="propertyName">The name of the property which changed</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // This does nothing when there are no subscribers. The class itself does not implement
            // INotifyPropertyChanged; derived classes declare it, and this public event satisfies
            // it.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
