/*
 * Base for the wizard's view models: provides INotifyPropertyChanged and a PageVisible flag that
 * the main view model sets to show or hide each page.
 */
using System.ComponentModel;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region Fields
        private bool _pageVisible;
        #endregion Fields

        #region Events
        /// <summary>
        /// The empty delegate lets OnPropertyChanged raise the event without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        #endregion Events

        #region Methods
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion Methods
        
        #region Public Properties
        public virtual bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                // Notifies on every assignment, even an unchanged value, so HideAllPages raises
                // PageVisible for each page each time.
                _pageVisible = value;
                OnPropertyChanged("PageVisible");
            }
        }
        #endregion Public Properties
    }
}
