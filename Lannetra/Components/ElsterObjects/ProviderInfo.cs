using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Informationen zum Datenlieferanten
    /// </summary>
    public class ProviderInfo : NotifiableClass, INotifyPropertyChanged, IProviderInfo
    {
        #region Members

        /// <summary>
        /// Zeigt an, ob die Anwendung eine Testmarkerungshoheit besitzt
        /// </summary>
        private bool _testmerkerSetByApp;

        /// <summary>
        /// Zeigt an, ob durch ATHOS keine nach ELSTER-Vorgaben gelieferten Testmerker ersetzt werden sollen
        /// </summary>
        private bool _blockedByAthos;

        /// <summary>
        /// Elster Datenlieferant zu dieser Firmenstamm
        /// </summary>
        private IElsterDataSupplier _elsterDataSupplier;

        #endregion

        #region Properties

        /// <summary>
        /// Setzt die Testmerkerhoheit. Bestimmt, ob die Anwendung Testmerkerhoheit besitzt (Nutzung RSerialNumber)
        /// </summary>
        public bool TestmerkerSetByApp
        {
            get { return _testmerkerSetByApp; }
            set
            {
                // Both flags default to false until they are assigned.
                if (_testmerkerSetByApp != value)
                {
                    _testmerkerSetByApp = value;
                    OnPropertyChanged("TestmerkerSetByApp");
                }
            }
        }

        /// <summary>
        /// Zeigt an, ob durch ATHOS keine nach ELSTER-Vorgaben gelieferten Testmerker ersetzt werden sollen
        /// </summary>
        public bool BlockedByAthos
        {
            get { return _blockedByAthos; }
            set
            {
                if (_blockedByAthos != value)
                {
                    _blockedByAthos = value;
                    OnPropertyChanged("BlockedByAthos");
                }
            }
        }

        /// <summary>
        /// Egentliche Datenlieferant
        /// Wird für die Authentifizierung von der Datenlieferant benötigt
        /// </summary>
        [XmlIgnore]
        public IElsterDataSupplier ElsterDataSupplier
        {
            // XmlIgnore keeps the supplier out of serialized XML, so after deserialization it is
            // null and must be assigned again.
            get { return _elsterDataSupplier; }
            set
            {
                if (_elsterDataSupplier != value)
                {
                    _elsterDataSupplier = value;
                    OnPropertyChanged("ElsterDataSupplier");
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
            // No property carries a validation attribute, so this passes for any state, and the
            // supplier object is not validated.
            var context = new ValidationContext(this, null, null);
            Validator.ValidateObject(this, context, true);
        }

        #endregion
    }
}
