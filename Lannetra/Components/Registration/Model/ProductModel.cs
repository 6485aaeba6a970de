/*
 * Holds a product's identifying details as bindable properties and links them to a registration
 * XML file. Every setter raises PropertyChanged only when the value actually changes.
 * GenerateCollection packs the fields into a URL-style collection. IsProductRegistered and
 * SaveRegistrationStatus both use the same file: the one under DirectoryPath when that is set, or
 * else the shared application-data path. Both then call GetCurrentXmlProductModel to find the
 * entry matching SerialNumber and MaterialNumber. Those two numbers should be set first, because
 * blank values make IsProductRegistered return false.
 */
using System;

namespace Lannetra.Components.Registration.Model
{
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Globalization;
    using System.Collections.Specialized;
    using Lannetra.Components.Registration.Wizard.Properties;

    public class ProductModel : INotifyPropertyChanged
    {
        #region notify property changed

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Copies the event into a local before the null test, so a handler removed on another
        /// thread between the test and the call cannot cause a null invocation.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eventHandler = this.PropertyChanged;

            if (eventHandler != null)
            {
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion notify property changed
        private string _serialNumber = "";
        public string SerialNumber
        {
            get
            {
                return this._serialNumber;
            }
            set
            {
                // String inequality compares by value, so assigning an equal string raises no
                // event; every property below follows the same pattern.
                if (this._serialNumber != value)
                {
                    this._serialNumber = value;
                    this.OnPropertyChanged("SerialNumber");
                }
            }
        }


        /// <summary>
        /// Defaults to the local clock reading taken when the instance is created.
        /// </summary>
        private DateTime _installDate = DateTime.Now;
        public DateTime InstallDate
        {
            get
            {
                return this._installDate;
            }
            set
            {
                if (this._installDate != value)
                {
                    this._installDate = value;
                    this.OnPropertyChanged("InstallDate");
                }
            }
        }

        /// <summary>
        /// An empty or whitespace path makes both file methods fall back to the default file
        /// location.
        /// </summary>
        private string _directoryPath = string.Empty;
        public string DirectoryPath
        {
            get
            {
                return this._directoryPath;
            }
            set
            {
                if (this._directoryPath != value)
                {
                    this._directoryPath = value;
                    this.OnPropertyChanged("DirectoryPath");
                }
            }
        }

        private string _materialNumber = "";
        public string MaterialNumber
        {
            get
            {
                return this._materialNumber;
            }
            set
            {
                if (this._materialNumber != value)
                {
                    this._materialNumber = value;
                    this.OnPropertyChanged("MaterialNumber");
                }
            }
        }

        private string _variant = "";
        public string Variant
        {
            get
            {
                return this._variant;
            }
            set
            {
                if (this._variant != value)
                {
                    this._variant = value;
                    this.OnPropertyChanged("Variant");
                }
            }
        }

        private string _version = ""; 
        public string Version
        {
            get
            {
                return this._version;
            }
            set
            {
                if (this._version != value)
                {
                    this._version = value;
                    this.OnPropertyChanged("Version");
                }
            }
        }

        private string _name = "";
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        private string _databaseGuid = "";
        public string DatabaseGuid
        {
            get
            {
                return this._databaseGuid;
            }
            set
            {
                if (this._databaseGuid != value)
                {
                    this._databaseGuid = value;
                    this.OnPropertyChanged("DatabaseGuid");
                }
            }
        }


        /// <summary>
        /// Generates the registration collection.
        /// </summary>
        /// <returns>a <see cref="NameValueCollection"/> for the registration</returns>
        public NameValueCollection GenerateCollection()
        {
            // The concrete UrlNameValueCollection matters here, because its ToString turns these
            // pairs into key=value& text with a trailing ampersand. The install date is formatted
            // with the invariant culture, so the day.month.year text does not depend on the user's
            // locale. DirectoryPath is not included.
            return new UrlNameValueCollection
                {
                        { "Name", this._name },
                        { "Pid", this._materialNumber },
                        { "Var", this._variant },
                        { "Inst", this._installDate.ToString("dd.MM.yyy", CultureInfo.InvariantCulture) },
                        { "SerialNumber", this._serialNumber },
                        { "DatabaseGuid", this._databaseGuid },
                        { "Version", this._version } 
                };
        }

        public bool IsProductRegistered()
        {
            // Without both identifiers no entry can be matched, so the product counts as
            // unregistered and no file is read.
            if (string.IsNullOrWhiteSpace(this.SerialNumber) || string.IsNullOrWhiteSpace(this.MaterialNumber))
            {
                return false;
            }

            string filePath;
            if (string.IsNullOrWhiteSpace(this._directoryPath))
            {
                filePath = _dataFilePath;
            }
            else
            {
                filePath = Path.Combine(this._directoryPath, Resources.registrationFileName);
            }

            // ReadFromFile yields null for a missing or unreadable file. That null passes through
            // GetCurrentXmlProductModel's null check and ends as a false result.
            XmlProductModel xmlProductModel = GetCurrentXmlProductModel(XmlRegistrationModel.ReadFromFile(filePath));
            if (xmlProductModel == null)
            {
                return false;
            }

            return xmlProductModel.Registered;
        }

        /// <summary>
        /// Initialised when the instance is constructed and used whenever DirectoryPath is blank.
        /// </summary>
        private readonly string _dataFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Resources.registrationFilePath);

        public XmlProductModel GetCurrentXmlProductModel(XmlRegistrationModel model)
        {
            if (model == null)
            {
                return null;
            }

            try
            {
                // Single throws InvalidOperationException both for zero matches and for more than
                // one, so both cases return null. Matching uses exact, case-sensitive string
                // equality.
                return model.Products.Single(x => x.SerialNumber.Equals(this.SerialNumber)
                    && x.MaterialNumber.Equals(this.MaterialNumber));
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        public void SaveRegistrationStatus(bool registered)
        {
            string filePath;
            if (string.IsNullOrWhiteSpace(this._directoryPath))
            {
                filePath = _dataFilePath;
            }
            else
            {
                filePath = Path.Combine(this._directoryPath, Resources.registrationFileName);
            }

            XmlRegistrationModel model = XmlRegistrationModel.ReadFromFile(filePath);
            if (model == null)
            {
                // A missing or unreadable file starts a fresh, empty model, so the write below
                // replaces whatever file was there.
                model = new XmlRegistrationModel();
            }

            var productModel = GetCurrentXmlProductModel(model);
            if (productModel == null)
            {
                // When there is no single match, a new entry is appended. If duplicates already
                // exist, this adds another entry rather than updating them.
                productModel = new XmlProductModel
                {
                    SerialNumber = this.SerialNumber,
                    MaterialNumber = this.MaterialNumber,
                    Registered = registered
                };
                model.Products.Add(productModel);
            }
            else if (!productModel.Registered)
            {
                // Reached only when the entry is not yet registered. An entry already marked true
                // is left alone, so passing false never clears a registration.
                productModel.Registered = registered;
            }

            // The whole model is written back, including entries for other products and any
            // ClientModel it read; write failures are swallowed inside WriteToFile.
            model.WriteToFile(filePath);
        }

 

        
    }
}
