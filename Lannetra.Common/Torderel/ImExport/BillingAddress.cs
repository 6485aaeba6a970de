using System;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// This class represents the different addresses a client can have. One for
    /// the general administration, one for the mailing and one for the debitors.
    /// </summary>
    internal class BillingAddress
    {
        /// <summary>
        /// This field serves for the final storage of the value of AbweichendeAnrede. 
        /// </summary>
        private string _abweichendeAnrede;

        /// <summary>
        /// This field serves for the final storage of the value of AdressArt. 
        /// </summary>
        private string _adressArt;

        /// <summary>
        /// This field serves for the final storage of the value of Strasse. 
        /// </summary>
        private string _strasse;

        /// <summary>
        /// This field serves for the final storage of the value of Postfach. 
        /// </summary>
        private string _postfach;

        /// <summary>
        /// This field serves for the final storage of the value of Postleitzahl. 
        /// </summary>
        private string _postleitzahl;

        /// <summary>
        /// This field serves for the final storage of the value of Ort. 
        /// </summary>
        private string _ort;

        /// <summary>
        /// This field serves for the final storage of the value of Land. 
        /// </summary>
        private string _land;

        /// <summary>
        /// This field serves for the final storage of the value of VersandZusatz. 
        /// </summary>
        private string _versandZusatz;

        /// <summary>
        /// This field serves for the final storage of the value of AdressZusatz. 
        /// </summary>
        private string _adressZusatz;

        /// <summary>
        /// This field serves for the final storage of the value of AbwZustellBezeichnung1. 
        /// </summary>
        private string _abwZustellBezeichnung1;

        /// <summary>
        /// This field serves for the final storage of the value of AbwZustellBezeichnung2. 
        /// </summary>
        private string _abwZustellBezeichnung2;

        /// <summary>
        /// This field serves for the final storage of the value of AdresseGueltigVon. 
        /// </summary>
        private DateTime _adresseGultigVon  = new DateTime(1,1,1);

        /// <summary>
        /// This field serves for the final storage of the value of AdresseGueltigBis. 
        /// </summary>
        private DateTime _adresseGultigBis  = new DateTime(1,1,1);
        
                /// <summary>
        /// To signalize that the address has a special salutation.
        /// Meaningless for clients using the new format.
        /// </summary>
        public string AbweichendeAnrede
        {
            get { return _abweichendeAnrede; }
            set
            {
                // Every string setter in this class maps null and empty to String.Empty and
                // silently truncates overlong input, so setting a property never throws.
                if (String.IsNullOrEmpty(value))
                    _abweichendeAnrede = String.Empty;
                else
                    _abweichendeAnrede = (value.Length > 30)
                                             ? value.Substring(0, 30)
                                             : value;
            }
        }

        /// <summary>
        /// The kind of address (08 General, 6 Letter, 9 Faktura).
        /// </summary>
        public string AdressArt
        {
            get { return _adressArt; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _adressArt = String.Empty;
                else
                    _adressArt = (value.Length > 3)
                                     ? value.Substring(0, 3)
                                     : value;
            }
        }

        /// <summary>
        /// Street.
        /// </summary>
        public string Strasse
        {
            get { return _strasse; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _strasse = String.Empty;
                else
                    _strasse = (value.Length > 36)
                                   ? value.Substring(0, 36)
                                   : value;
            }
        }

        /// <summary>
        /// Box number.
        /// </summary>
        public string Postfach
        {
            get { return _postfach; }
            set  
            {
                if (String.IsNullOrEmpty(value))
                    _postfach = String.Empty;
                else
                    _postfach = (value.Length > 10)
                                    ? value.Substring(0, 10)
                                    : value;
            }
        }

        /// <summary>
        /// Zip code.
        /// </summary>
        public string Postleitzahl
        {
            get { return _postleitzahl; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _postleitzahl = String.Empty;
                else
                    _postleitzahl = (value.Length > 10)
                                        ? value.Substring(0, 10)
                                        : value;
            }
        }

        /// <summary>
        /// City.
        /// </summary>
        public string Ort
        {
            get { return _ort; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _ort = String.Empty;
                else
                    _ort = (value.Length > 30)
                               ? value.Substring(0, 30)
                               : value;
            }
        }

        /// <summary>
        /// Country.
        /// </summary>
        public string Land
        {
            get { return _land; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _land = String.Empty;
                else
                    _land = (value.Length > 2)
                                ? value.Substring(0, 2)
                                : value;
            }
        }

        /// <summary>
        /// Additional information for the mailing.
        /// </summary>
        public string VersandZusatz
        {
            get { return _versandZusatz; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _versandZusatz = String.Empty;
                else
                    _versandZusatz = (value.Length > 50)
                                         ? value.Substring(0, 50)
                                         : value;
            }
        }

        /// <summary>
        /// Address details.
        /// </summary>
        public string AdressZusatz
        {
            get { return _adressZusatz; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _adressZusatz = String.Empty;
                else
                    _adressZusatz = (value.Length > 36)
                                        ? value.Substring(0, 36)
                                        : value;
            }
        }

        /// <summary>
        /// Description of the recipient (first line).
        /// </summary>
        public string AbwZustellBezeichnung1
        {
            get { return _abwZustellBezeichnung1; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _abwZustellBezeichnung1 = String.Empty;
                else
                    _abwZustellBezeichnung1 = (value.Length > 50)
                                                  ? value.Substring(0, 50)
                                                  : value;
            }
        }

        /// <summary>
        /// Description of the recipient (second line).
        /// </summary>
        public string AbwZustellBezeichnung2
        {
            get { return _abwZustellBezeichnung2; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _abwZustellBezeichnung2 = String.Empty;
                else
                    _abwZustellBezeichnung2 = (value.Length > 36)
                                                  ? value.Substring(0, 36)
                                                  : value;
            }
        }

        /// <summary>
        /// Date of first time valid.
        /// </summary>
        public DateTime AdresseGultigVon
        {
            get { return _adresseGultigVon; }
            // Defaults to DateTime(1,1,1) rather than TorderelConverter.StandardDate as in BankInfo;
            // no check against AdresseGultigBis.
            set { _adresseGultigVon = value; }
        }

        /// <summary>
        /// Date of last time valid.
        /// </summary>
        public DateTime AdresseGultigBis
        {
            get { return _adresseGultigBis; }
            // No check that this date is on or after AdresseGultigVon.
            set { _adresseGultigBis = value; }
        }
    }
}
