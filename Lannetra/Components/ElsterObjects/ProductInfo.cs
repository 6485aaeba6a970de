using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Informationen zum Hersteller des E2S-Programmes
    /// </summary>
    public class ProductInfo : NotifiableClass, INotifyPropertyChanged, IProductInfo
    {
        #region Members

        private string _appId;
        private string _herstellerId;
        private string _datapath;
        private string _version;
        private string _pgmId;
        private string _userIdAuthor;
        private string _appTitle;
        private string _materialNumber;
        #endregion

        #region Properties

        /// <summary>
        ///   Die vom Finanzamt vergebene 2-stellige Hersteller-ID
        /// </summary>
        [AppId("LG", ErrorMessage = "{0} value does not match the mask {1}.")]
        public string AppId
        {
            // AppIdAttribute rejects null, so Validate fails while AppId is unset even without
            // Required. The check is a case-insensitive test against the whole id "LG".
            get { return _appId; }
            set
            {
                if (_appId != value)
                {
                    _appId = value;
                    OnPropertyChanged("AppId");
                }
            }
        }

        /// <summary>
        /// Die vom Finanzamt vergebene 2-stellige Hersteller-ID
        /// </summary>
        public string HerstellerId
        {
            // Unlike AppId, this carries no validation attribute, and the two values are never
            // compared.
            get { return _herstellerId; }
            set
            {
                if (_herstellerId != value)
                {
                    _herstellerId = value;
                    OnPropertyChanged("HerstellerId");
                }
            }
        }

        /// <summary>
        /// Der Pfad des Programmes E2S wo die für ELSTER relevante Dateien liegen
        /// </summary>
        public string DataPath
        {
            get { return _datapath; }
            set
            {
                if (_datapath != value)
                {
                    _datapath = value;
                    OnPropertyChanged("DataPath");
                }
            }
        }

        /// <summary>
        /// Programmname der Steuersoftware
        /// </summary>
        [Required (ErrorMessage = "PgmId number is mandatory")]
        public string PgmId
        {
            // Required rejects null, empty and whitespace-only names.
            get { return _pgmId; }
            set
            {
                if (_pgmId != value)
                {
                    _pgmId = value;
                    OnPropertyChanged("PgmId");
                }
            }
        }

        /// <summary>
        /// Der Version der Steuersoftware
        /// </summary>
        public string Version
        {
            get { return _version; }
            set
            {
                if (_version != value)
                {
                    _version = value;
                    OnPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Der Versionsname, der im Transfer-Header eingetragen werden soll
        /// Typischerweise der Produktname des Herstellers der E2S-Software
        /// </summary>
        public string AppTitle
        {
            get { return _appTitle; }
            set
            {
                if (_appTitle != value)
                {
                    _appTitle = value;
                    OnPropertyChanged("AppTitle");
                }
            }
        }
        
        /// <summary>
        /// Gibt UserIdAuthor an.
        /// </summary>
        public string UserIdAuthor
        {
            get { return _userIdAuthor; }
            set
            {
                if (_userIdAuthor != value)
                {
                    _userIdAuthor = value;
                    OnPropertyChanged("UserIdAuthor");
                }
            }
        }
        /// <summary>
        /// Die vom Hersteller verwendete 6-stellige Seriennummer des Programms ("Materialnummer")
        /// </summary>
        [Required (ErrorMessage = "Material number is mandatory")]
        public string MaterialNumber
        {
            // Required checks presence only; the six-digit length in the summary is not enforced.
            get { return _materialNumber; }
            set
            {
                if (_materialNumber != value)
                {
                    _materialNumber = value;
                    OnPropertyChanged("MaterialNumber");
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
            // ValidateObject checks this object's own attributes and throws ValidationException on
            // the first failure.
            var context = new ValidationContext(this, null, null);
            Validator.ValidateObject(this, context, true);
        }

        #endregion
    }
}
