/*
 * Holds the registration form's client details as bindable properties that raise PropertyChanged
 * when a value actually changes. The same data moves in three ways: GenerateCollection and
 * CreateModel turn it into and out of a keyed collection, both using the same resource keys.
 * StoreXmlClientData and LoadXmlClientData save and load it through XmlClientModel at a per-user
 * path. On load, each stored value arrives as a byte array that is decrypted with the Windows data
 * protection API and decoded as UTF-16 text. Values loaded from file or set by CreateModel go
 * straight into the fields, so they raise no change notifications.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Lannetra.Components.Registration.Wizard.Properties;
using CultureInfo = System.Globalization.CultureInfo;
using Environment = System.Environment;

namespace Lannetra.Components.Registration.Model
{
    public class ClientModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Text fields start as empty strings, so a fresh model gives empty values in
        /// GenerateCollection; CreateModel can still put null into them for keys its collection
        /// lacks.
        /// </summary>
        private string _company = "";
        private string _firstName = "";
        private string _lastName = "";
        private string _telephone = "";
        private string _address = "";
        private string _postalCode = "";
        private string _city = "";
        private string _country = "";
        private string _salutation = "";
        private string _title = "";
        private string _industry = "";
        private string _email = "";
        /// <summary>
        /// Defaults to true, and LoadDataFromXmlModel also falls back to true when no stored value
        /// is found.
        /// </summary>
        private bool _subscription = true;
        /// <summary>
        /// Resolved once per instance under the current user's roaming application-data folder, so
        /// each Windows user has a separate client file.
        /// </summary>
        private readonly string _dataFilePathClient = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources.registrationFilePathClient);

        public string Company
        {
            get
            {
                return _company;
            }
            set
            {
                // Every setter here uses the same pattern: an ordinal equality check, so assigning
                // the current value raises no PropertyChanged, and an event name that matches the
                // property name for data binding.
                if (_company != value)
                {
                    _company = value;
                    OnPropertyChanged("Company");
                }
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        public string Telephone
        {
            get
            {
                return _telephone;
            }
            set
            {
                if (_telephone != value)
                {
                    _telephone = value;
                    OnPropertyChanged("Telephone");
                }
            }
        }

        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                if (_address != value)
                {
                    _address = value;
                    OnPropertyChanged("Address");
                }
            }
        }

        public string PostalCode
        {
            get
            {
                return _postalCode;
            }
            set
            {
                if (_postalCode != value)
                {
                    _postalCode = value;
                    OnPropertyChanged("PostalCode");
                }
            }
        }

        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                if (_city != value)
                {
                    _city = value;
                    OnPropertyChanged("City");
                }
            }
        }

        public string Country
        {
            get
            {
                return _country;
            }
            set
            {
                if (_country != value)
                {
                    _country = value;
                    OnPropertyChanged("Country");
                }
            }
        }

        public string Salutation
        {
            get
            {
                return _salutation;
            }
            set
            {
                if (_salutation != value)
                {
                    _salutation = value;
                    OnPropertyChanged("Salutation");
                }
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public string Industry
        {
            get
            {
                return _industry;
            }
            set
            {
                if (_industry != value)
                {
                    _industry = value;
                    OnPropertyChanged("Industry");
                }
            }
        }

        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        public bool Subscription
        {
            get
            {
                return _subscription;
            }
            set
            {
                if (_subscription != value)
                {
                    _subscription = value;
                    OnPropertyChanged("Subscription");
                }
            }
        }

        public void StoreXmlClientData()
        {
            // XmlClientModel receives the whole model and writes it to the path fixed at
            // construction.
            var model = new XmlClientModel(this);
            model.WriteToFile(_dataFilePathClient);
        }

        public void LoadXmlClientData()
        {
            var model = XmlClientModel.ReadFromFile(_dataFilePathClient);
            // A null result means there is nothing to load, and the current field values are kept.
            if (model != null)
            {
                LoadDataFromXmlModel(model);
            }
        }

        public NameValueCollection GenerateCollection()
        {
            // Keys come from resources and match the keys CreateModel reads, so generating a
            // collection and feeding it back gives the same values; Subscription is written as
            // "on" or "off".
            return new UrlNameValueCollection
                    {
                        {Resources.clientSalutation, _salutation},
                        {Resources.clientTitle, _title},
                        {Resources.clientFirstName, _firstName},
                        {Resources.clientLastName, _lastName},
                        {Resources.clientCompany, _company},
                        {Resources.clientIndustry, _industry},
                        {Resources.clientAddress, _address},
                        {Resources.clientPostalCode, _postalCode},
                        {Resources.clientCountry, _country},
                        {Resources.clientCity, _city},
                        {Resources.clientTelephone, _telephone},
                        {Resources.clientEmail, _email},
                        {Resources.clientSubscription, _subscription ? "on" : "off"}
                    };
        }

        public static ClientModel CreateModel(NameValueCollection collection)
        {
            // NameValueCollection.Get returns null for a missing key, so absent text fields become
            // null rather than empty strings.
            if (collection == null)
                throw new ArgumentNullException("collection");
            return new ClientModel
                       {
                           _salutation = collection.Get(Resources.clientSalutation),
                           _title = collection.Get(Resources.clientTitle),
                           _firstName = collection.Get(Resources.clientFirstName),
                           _lastName = collection.Get(Resources.clientLastName),
                           _company = collection.Get(Resources.clientCompany),
                           _industry = collection.Get(Resources.clientIndustry),
                           _address = collection.Get(Resources.clientAddress),
                           _postalCode = collection.Get(Resources.clientPostalCode),
                           _country = collection.Get(Resources.clientCountry),
                           _city = collection.Get(Resources.clientCity),
                           _telephone = collection.Get(Resources.clientTelephone),
                           _email = collection.Get(Resources.clientEmail),
                           _subscription = "on".Equals(collection.Get(Resources.clientSubscription)) ? true : false
                       };
        }

        private static string Unprotect(byte[] data)
        {
            // An empty array skips decryption and gives an empty string.
            if (data.Length == 0)
            {
                return string.Empty;
            }
            
            // CurrentUser scope with no extra entropy, so only data protected the same way by the
            // same Windows user can be read; anything else throws CryptographicException, which is
            // not caught here.
            var unprotected = ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser);
            return Encoding.Unicode.GetString(unprotected);
        }

        private void LoadDataFromXmlModel(XmlClientModel clientModel)
        {
            _company = Unprotect(clientModel.Company);
            _firstName = Unprotect(clientModel.FirstName);
            _lastName = Unprotect(clientModel.LastName);
            _telephone = Unprotect(clientModel.Telephone);
            _address = Unprotect(clientModel.Address);
            _postalCode = Unprotect(clientModel.PostalCode);
            _city = Unprotect(clientModel.City);
            _country = Unprotect(clientModel.Country);
            _salutation = Unprotect(clientModel.Salutation);
            _title = Unprotect(clientModel.Title);
            _industry = Unprotect(clientModel.Industry);
            _email = Unprotect(clientModel.Email);
            // An empty or missing stored value keeps the default of true.
            var subscriptionString = Unprotect(clientModel.Subscription);
            if (string.IsNullOrEmpty(subscriptionString))
            {
                _subscription = true;
            }
            else
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
                // throws FormatException.
                _subscription = Convert.ToBoolean(subscriptionString, CultureInfo.InvariantCulture);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a subscriber removed between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
