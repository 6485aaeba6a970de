using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterObjects
{
    /// <summary>
    /// Firmenstammdaten
    /// </summary>
    public class ClientInfo : NotifiableClass, IElsterFirma, INotifyPropertyChanged, IClientInfo
    {
        #region Members

        /// <summary>
        /// Die Bundeslandkennung in der Firmenstammdaten
        /// </summary>
        private Int32 _bundesland;

        /// <summary>
        /// Steuer-Nummer der Firmenstammdaten
        /// </summary>
        private string _steuerNr;

        /// <summary>
        /// Steueridentifikationsnummer der Firmenstammdaten
        /// </summary>
        private string _steuerIdentNr;

        /// <summary>
        /// FirmaGuid definiert die Mandanten Nummer der Firmenstammdaten
        /// </summary>
        private Guid _firmaGuid;

        /// <summary>
        /// Der Firmenname in Zeile 1 der Firmenstammdaten
        /// </summary>
        private string _firma1;

        /// <summary>
        /// FirmaId definiert die Mandanten Nummer der Firmenstammdaten
        /// </summary>
        private Int32 _firmaId;

        /// <summary>
        /// Der Firmenname in Zeile 2 der Firmenstammdaten
        /// </summary>
        private string _firma2;

        /// <summary>
        /// Die Strasse der Firmenstammdaten
        /// </summary>
        private string _strasse;

        /// <summary>
        /// Die Hausnummer der Firmenstammdaten
        /// </summary>
        private string _hausnr;

        /// <summary>
        /// Der Hausnummerzusatz Strasse der Firmenstammdaten
        /// </summary>
        private string _hausnrzusatz;

        /// <summary>
        /// Die Postleitzahl der Firmenstammdaten
        /// </summary>
        private string _plz;

        /// <summary>
        /// Der Ort der Firmenstammdaten
        /// </summary>
        private string _ort;

        /// <summary>
        /// Email-Adresse der Firmenstammdaten
        /// </summary>
        private string _email;

        /// <summary>
        /// Die Telefonnummer der Firmenstammdaten
        /// </summary>
        private string _telefon;

        /// <summary>
        /// Die Webadresse der Firmenstammdaten
        /// </summary>
        private string _web;

        /// <summary>
        /// Die Empfänger-Nummer der Firmenstammdaten, falls für Steuerfälle keine Empfänger definiert sind
        /// </summary>
        private string _empfaenger;

        /// <summary>
        /// Die Datenlieferant der Firmenstammdaten
        /// </summary>
        private string _datenlieferant;

        /// <summary>
        /// Der erste Tag des Wirtschaftsjahres der Firmenstammdaten
        /// </summary>
        private DateTime _wirtschaftsjahrVon;

        /// <summary>
        /// Der letzte Tag des Wirtschaftsjahres der Firmenstammdaten
        /// </summary>
        private DateTime _wirtschaftsjahrBis;

        /// <summary>
        /// Das Abrechnungsdatum der Firmenstammdaten
        /// </summary>
        private string _dateAbrech;

        /// <summary>
        /// UserIdAuthor der Firmenstammdaten
        /// </summary>
        private string _userIdAuthor;

        /// <summary>
        /// Informationen zum Datenlieferanten
        /// </summary>
        private ProviderInfo _provider;

        /// <summary>
        /// Informationen zum Hersteller des steueranmeldenden Programmes
        /// </summary>
        private ProductInfo _productInfo;

        /// <summary>
        /// Erweiterte Informationen zu einem Steuerfall
        /// </summary>
        private ITaxCaseExtendedInfo _taxCaseExtendedInfo;

        /// <summary>
        /// Bestimmt den Veranlagungszeitraum
        /// </summary>
        private IElsterVeranlagungsZeitraum _veranlagungsZeitraum;

        #endregion

        #region Properties

        /// <summary>
        /// Bundeslandkennung
        /// <para>Folgende Kennzeichen sind zulässig:</para>
        /// <para>01 = Baden-Würtemberg</para>
        /// <para>02 = Bayern</para>
        /// <para>03 = Berlin</para>
        /// <para>04 = Brandenburg</para>
        /// <para>05 = Bremen</para>
        /// <para>06 = Hamburg</para>
        /// <para>07 = Hessen</para>
        /// <para>08 = Mecklenburg-Vorpommern</para>
        /// <para>09 = Niedersachsen</para>
        /// <para>10 = Nordrhein-Westfalen</para>
        /// <para>11 = Rheinland-Pfalz</para>
        /// <para>12 = Saarland</para>
        /// <para>13 = Sachsen</para>
        /// <para>14 = Sachsen-Anhalt</para>
        /// <para>15 = Schleswig-Holstein</para>
        /// <para>16 = Thüringen</para>
        /// </summary>
        [Required (ErrorMessage = "Bundesland ist erforderlich.")]
        public int Bundesland
        {
            // Required never fails on an int, so an unset Bundesland validates as 0. The 01-16
            // range listed above is not checked in code.
            get { return _bundesland; }
            set
            {
                // PropertyChanged fires only on a real change, and every setter here follows this
                // rule. The name passed must stay identical to the property name, or bindings miss
                // the update.
                if (_bundesland != value)
                {
                    _bundesland = value;
                    OnPropertyChanged("Bundesland");
                }
            }
        }

        /// <summary>
        /// Gibt Steuer-Nummer der Firma an.
        /// </summary>
        [Required (ErrorMessage = "SteuerNr ist erforderlich.")]
        public string SteuerNr
        {
            // Required rejects null, empty and whitespace-only strings. The layout of the number
            // itself is not checked.
            get { return _steuerNr; }
            set
            {
                if (_steuerNr != value)
                {
                    _steuerNr = value;
                    OnPropertyChanged("SteuerNr");
                }
            }
        }

        /// <summary>
        /// Gibt Steueridentifikationsnummer der Firma an.
        /// </summary>
        /// <doc>Ist eigentlich Optional. 
        /// Kann aber benutzt werden um alternativ zur Steuer-Nummer die Firma zu Identifizieren
        /// </doc>
        public string SteuerIdentNr
        {
            // There is no Required attribute, so Validate accepts null here.
            get { return _steuerIdentNr; }
            set
            {
                if (_steuerIdentNr != value)
                {
                    _steuerIdentNr = value;
                    OnPropertyChanged("SteuerIdentNr");
                }
            }
        }
        
        /// <summary>
        /// Gibt FirmaGuid an. Die Mandanten GUID bestimmt den Mandanten, glob gibt nur eine GUID pro Mandant
        /// </summary>
        [Required (ErrorMessage = "FirmaGuid ist erforderlich.")]
        public Guid FirmaGuid
        {
            // Guid is a value type, so Required passes for Guid.Empty and a never-assigned
            // FirmaGuid validates.
            get { return _firmaGuid; }
            set
            {
                if (_firmaGuid != value)
                {
                    _firmaGuid = value;
                    OnPropertyChanged("FirmaGuid");
                }
            }
        }

        /// <summary>
        /// Gibt FirmaId an. Die Mandanten ID bestimmt den Mandanten, 
        /// glob ist nur für die Prüfung DatenLieferant zuständig. Die eggentliche Mandanten ID ist FirmaGuid. 
        /// Wenn FirmaGuid oder FirmaId gleich 99999 ist dann ist es die Demo FirmaGuid/FirmaId
        /// </summary>
        [Required (ErrorMessage = "FirmaId ist erforderlich.")]
        public int FirmaId
        {
            // Required cannot fail on an int, so 0 passes Validate.
            get { return _firmaId; }
            set
            {
                if (_firmaId != value)
                {
                    _firmaId = value;
                    OnPropertyChanged("FirmaId");
                }
            }
        }

        /// <summary>
        /// Firmenname Zeile 1
        /// </summary>
        [Required (ErrorMessage = "Firma1 ist erforderlich.")]
        public string Firma1
        {
            get { return _firma1; }
            set
            {
                if (_firma1 != value)
                {
                    _firma1 = value;
                    OnPropertyChanged("Firma1");
                }
            }
        }

        /// <summary>
        /// Firmenname Zeile 2
        /// </summary>
        public string Firma2
        {
            get { return _firma2; }
            set
            {
                if (_firma2 != value)
                {
                    _firma2 = value;
                    OnPropertyChanged("Firma2");
                }
            }
        }

        /// <summary>
        /// Strasse
        /// </summary>
        [Required (ErrorMessage = "Strasse ist erforderlich.")]
        public string Strasse
        {
            get { return _strasse; }
            set
            {
                if (_strasse != value)
                {
                    _strasse = value;
                    OnPropertyChanged("Strasse");
                }
            }
        }

        /// <summary>
        /// Hausnummer
        /// </summary>
        public string Hausnr
        {
            get { return _hausnr; }
            set
            {
                if (_hausnr != value)
                {
                    _hausnr = value;
                    OnPropertyChanged("Hausnr");
                }
            }
        }

        /// <summary>
        /// Hausnummerzusatz
        /// </summary>
        public string HausnrZusatz
        {
            get { return _hausnrzusatz; }
            set
            {
                if (_hausnrzusatz != value)
                {
                    _hausnrzusatz = value;
                    OnPropertyChanged("HausnrZusatz");
                }
            }
        }

        /// <summary>
        ///  Postleitzahl
        /// </summary>
        [Required (ErrorMessage = "Plz ist erforderlich.")]
        public string Plz
        {
            get { return _plz; }
            set
            {
                if (_plz != value)
                {
                    _plz = value;
                    OnPropertyChanged("Plz");
                }
            }
        }

        /// <summary>
        /// Ort
        /// </summary>
        [Required (ErrorMessage = "Ort ist erforderlich.")]
        public string Ort
        {
            // Required here only checks that some text is present.
            get { return _ort; }
            set
            {
                if (_ort != value)
                {
                    _ort = value;
                    OnPropertyChanged("Ort");
                }
            }
        }

        /// <summary>
        /// Telefonnummer
        /// </summary>
        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (_telefon != value)
                {
                    _telefon = value;
                    OnPropertyChanged("Telefon");
                }
            }
        }

        /// <summary>
        /// Email-Adresse
        /// </summary>
        [Required (ErrorMessage = "E-Mail ist erforderlich.")]
        public string Email
        {
            // Only presence is enforced; the format of the address is not validated.
            get { return _email; }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        /// <summary>
        /// Webadresse
        /// </summary>
        public string Web
        {
            get { return _web; }
            set
            {
                if (_web != value)
                {
                    _web = value;
                    OnPropertyChanged("Web");
                }
            }
        }

        /// <summary>
        /// Gibt die Empfänger-Nummer  an. Empfaenger wird genutzt falls für Steuerfälle keine Empfänger definiert sind
        /// </summary>
        public string Empfaenger
        {
            get { return _empfaenger; }
            set
            {
                if (_empfaenger != value)
                {
                    _empfaenger = value;
                    OnPropertyChanged("Empfaenger");
                }
            }
        }

        /// <summary>
        /// Gibt die Datenlieferant an. Die Datenlieferant ist die für die Prüfung der Mandanten ID zuständig ist.
        /// Es kann ein Prüfprotocol (OPOSit) beim ELSTER angefodert werden das  die Berechtigung der Software mit Hilfe der Datenlieferant GUID prüft
        ///  pro Mandanten eine weitere Datenlieferanten GUID benötigt
        /// </summary>
        public string DatenLieferant
        {
            get { return _datenlieferant; }
            set
            {
                if (_datenlieferant != value)
                {
                    _datenlieferant = value;
                    OnPropertyChanged("DatenLieferant");
                }
            }
        }

        /// <summary>
        /// Bestimmt den Anfang des Wirtschaftsjahres
        /// </summary>
        public DateTime WirtschaftsjahrVon
        {
            // Unassigned dates hold DateTime.MinValue. Nothing checks that WirtschaftsjahrVon lies
            // before WirtschaftsjahrBis.
            get { return _wirtschaftsjahrVon; }
            set
            {
                if (_wirtschaftsjahrVon != value)
                {
                    _wirtschaftsjahrVon = value;
                    OnPropertyChanged("WirtschaftsjahrVon");
                }
            }
        }

        /// <summary>
        /// Bestimmt das Ende des Wirtschaftsjahres
        /// </summary>
        public DateTime WirtschaftsjahrBis
        {
            get { return _wirtschaftsjahrBis; }
            set
            {
                if (_wirtschaftsjahrBis != value)
                {
                    _wirtschaftsjahrBis = value;
                    OnPropertyChanged("WirtschaftsjahrBis");
                }
            }
        }

        /// <summary>
        /// Abrechnungsdatum
        /// </summary>
        public string DateAbrech
        {
            // This is kept as a string, so no date format is enforced here.
            get { return _dateAbrech; }
            set
            {
                if (_dateAbrech != value)
                {
                    _dateAbrech = value;
                    OnPropertyChanged("DateAbrech");
                }
            }
        }

        /// <summary>
        /// Gibt UserIdAuthor an.
        /// </summary>
        [Required (ErrorMessage = "UserIdAuthor ist erforderlich.")]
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
        /// Informationen zum Datenlieferanten
        /// </summary>
        public IProviderInfo Provider
        {
            get { return _provider; }
            set
            {
                // This is a reference comparison, so a different instance with equal content still
                // counts as a change.
                if (_provider != value)
                {
                    // The cast accepts only a ProviderInfo or null. Any other IProviderInfo
                    // implementation throws InvalidCastException before the field changes.
                    _provider = (ProviderInfo) value;
                    OnPropertyChanged("Provider");
                }
            }
        }

        /// <summary>
        /// Informationen zum Hersteller des steueranmeldenden Programmes
        /// </summary>
        public IProductInfo ProductInfo
        {
            get { return _productInfo; }
            set
            {
                if (_productInfo != value)
                {
                    // The cast accepts only a ProductInfo or null. Any other IProductInfo
                    // implementation throws InvalidCastException before the field changes.
                    _productInfo = (ProductInfo) value;
                    OnPropertyChanged("ProductInfo");
                }
            }
        }

        /// <summary>
        /// Erweiterte Informationen zu einem Steuerfall
        /// </summary>
        [XmlIgnore]
        public ITaxCaseExtendedInfo TaxCaseExtendedInfo
        {
            // XmlIgnore keeps this out of XML serialization, so after deserialization it is null
            // and must be assigned again.
            get { return _taxCaseExtendedInfo; }
            set
            {
                if (_taxCaseExtendedInfo != value)
                {
                    _taxCaseExtendedInfo = value;
                    OnPropertyChanged("TaxCaseExtendedInfo");
                }
            }
        }

        /// <summary>
        /// Bestimmt den Veranlagungszeitraum
        /// </summary>
        [XmlIgnore]
        public IElsterVeranlagungsZeitraum VeranlagungsZeitraum
        {
            // Like TaxCaseExtendedInfo, this is not serialized and is null after deserialization.
            get { return _veranlagungsZeitraum; }
            set
            {
                if (_veranlagungsZeitraum != value)
                {
                    _veranlagungsZeitraum = value;
                    OnPropertyChanged("VeranlagungsZeitraum");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Prüft ob im FirmenInfo Objekt alle erforderlichen Felder gültig befüllt sind. 
        /// </summary>
        public void Validate()
        {
            // Passing true runs every validation attribute, not only Required, and the first
            // failure throws ValidationException. The Validator does not descend into Provider,
            // ProductInfo or TaxCaseExtendedInfo; those need their own Validate call.
            var context = new ValidationContext(this, null, null);
            Validator.ValidateObject(this, context, true);
        }

        #endregion
    }
}
