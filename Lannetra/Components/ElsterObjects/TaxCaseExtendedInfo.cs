using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Erweiterte Informationen zu einem Steuerfall
    /// </summary>
    public class TaxCaseExtendedInfo : NotifiableClass, ITaxCaseExtendedInfo, INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// XML-Result-Datei des Steuerfalls
        /// </summary>
        private string _result;

        /// <summary>
        /// XML-Protokoll-Datei des Steuerfalls
        /// </summary>
        private string _protocol;

        #endregion

        #region Properties

        /// <summary>
        /// XML-Result-Datei des Steuerfalls
        /// </summary>
        public string Result
        {
            get { return _result; }
            set
            {
                // Strings are compared by value, so assigning an equal string raises no
                // PropertyChanged.
                if (_result != value)
                {
                    _result = value;
                    OnPropertyChanged("Result");
                }
            }
        }

        /// <summary>
        /// XML-Protokoll-Datei des Steuerfalls
        /// </summary>
        public string Protocol
        {
            get { return _protocol; }
            set
            {
                if (_protocol != value)
                {
                    _protocol = value;
                    OnPropertyChanged("Protocol");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Prüft ob im Objekt alle erforderlichen Felder gültig befüllt sind. 
        /// </summary>
        public void Validate()
        {
            // No property here carries a validation attribute, so this passes for any Result and
            // Protocol content, including null.
            var context = new ValidationContext(this, null, null);
            Validator.ValidateObject(this, context, true);
        }

        #endregion
    }
}
