using System;
using Lannetra.Common.Torderel.ImExport.Utils;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// This class represents additional information about the payment transactions of a client.
    /// </summary>
    public class BankInfo
    {
        /// <summary>
        /// This field serves for the final storage of the value of BankLeitZahl. 
        /// </summary>
        private int _bankleitzahl = 0;

        /// <summary>
        /// This field serves for the final storage of the value of BankKontonummmer. 
        /// </summary>
        private long _bankKontonummer = 0;

        /// <summary>
        /// This field serves for the final storage of the value of BankBezeichnung. 
        /// </summary>
        private string _bankBezeichnung;

        /// <summary>
        /// This field serves for the final storage of the value of LanderKennzeichen. 
        /// </summary>
        private string _landerKennzeichen;

        /// <summary>
        /// This field serves for the final storage of the value of IBAN. 
        /// </summary>
        private string _iban;

        /// <summary>
        /// This field serves for the final storage of the value of IBANKorrekt. 
        /// </summary>
        private int _ibanKorrekt;

        /// <summary>
        /// This field serves for the final storage of the value of SWIFTCode. 
        /// </summary>
        private string _swiftCode;

        /// <summary>
        /// This field serves for the final storage of the value of AbwKontoinhaber. 
        /// </summary>
        private string _abwKontoinhaber;

        /// <summary>
        /// This field serves for the final storage of the value of KennzHauptbankverb. 
        /// </summary>
        private int _kennzHauptbankverb = 0;

        /// <summary>
        /// This field serves for the final storage of the value of BankverbGueltigVon. 
        /// </summary>
        private DateTime _bankverbGultigVon = TorderelConverter.StandardDate;

        /// <summary>
        /// This field serves for the final storage of the value of BankverbGueltigBis. 
        /// </summary>
        private DateTime _bankverbGultigBis = TorderelConverter.StandardDate;

        /// <summary>
        /// Code of the bank of which the account is handled (optional field).
        /// </summary>
        public int Bankleitzahl
        {
            get { return _bankleitzahl; }
            set
            {
                // Out-of-range values are not rejected but silently replaced by 0, so 100000000
                // (nine digits) or -1 both store 0 and the caller gets no error; the accepted
                // range is 0 to 99999999, at most eight digits.
                if ((value < 0) ||
                   (value >= 100000000))
                    _bankleitzahl = 0;
                else
                    _bankleitzahl = value;
            }
        }

        /// <summary>
        /// Name of the bank of which the account is handled (optional field).
        /// </summary>
        public string BankBezeichnung
        {
            get { return _bankBezeichnung; }
            set
            {
                // Null and empty both become String.Empty, so the getter never returns null once
                // the setter has run; before any assignment the field is still null.
                if (String.IsNullOrEmpty(value))
                    _bankBezeichnung = String.Empty;
                else
                    _bankBezeichnung = (value.Length > 30) ? value.Substring(0, 30) : value;
            }
        }

        /// <summary>
        /// Bank account number (optional field).
        /// </summary>
        public long BankKontonummer
        {
            get { return _bankKontonummer; }
            set
            {
                // The upper bound 10000000000 allows at most ten digits (0 to 9999999999);
                // anything else, including negatives, is stored as 0 instead of throwing, which is
                // why the field is a long rather than an int.
                if ((value < 0) ||
                   (value >= 10000000000))
                    _bankKontonummer = 0;
                else
                    _bankKontonummer = value;
            }
        }

        /// <summary>
        /// Country code of the bank account (only required for the calculation of the iban). 
        /// </summary>
        public string LanderKennzeichen
        {
            get { return _landerKennzeichen; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _landerKennzeichen = String.Empty;
                else
                    _landerKennzeichen = (value.Length > 2) ? value.Substring(0, 2) : value;
            }
        }

        /// <summary>
        /// iban number (is calculated for german accounts but not for very old ones). 
        /// </summary>
        public string Iban
        {
            get { return _iban; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _iban = String.Empty;
                else
                    _iban = (value.Length > 34) ? value.Substring(0, 34) : value;
            }
        }

        /// <summary>
        /// Kind of validation that was done (some processing results undergo further checks).
        /// </summary>
        public int IbanKorrekt
        {
            get { return _ibanKorrekt; }
            set
            {
                // Only single-digit values 0 to 9 are kept; anything else falls back to 0, which
                // therefore also stands for an invalid input.
                if ((value < 0) ||
                   (value > 9))
                    _ibanKorrekt = 0;
                else
                    _ibanKorrekt = value;
            }
        }

        /// <summary>
        /// swift code (only required for the calculation of the iban). 
        /// </summary>
        public string SwiftCode
        {
            get { return _swiftCode; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _swiftCode = String.Empty;
                else
                    _swiftCode = (value.Length > 11) ? value.Substring(0, 11) : value;
            }
        }

        /// <summary>
        /// Name of the account owner (if different from the client).
        /// </summary>
        public string AbwKontoinhaber
        {
            get { return _abwKontoinhaber; }
            set
            {
                if (String.IsNullOrEmpty(value))
                    _abwKontoinhaber = String.Empty;
                else
                    _abwKontoinhaber = (value.Length > 70) ? value.Substring(0, 70) : value;
            }
        }

        /// <summary>
        /// Indicator if this is the main account of the client. 
        /// </summary>
        public int KennzHauptbankverb
        {
            get { return _kennzHauptbankverb; }
            set
            {
                // Same single-digit rule as IbanKorrekt: values outside 0 to 9 are stored as 0.
                if ((value < 0) ||
                   (value > 9))
                    _kennzHauptbankverb = 0;
                else
                    _kennzHauptbankverb = value;
            }
        }

        /// <summary>
        /// Date from which this account is valid. 
        /// </summary>
        public DateTime BankverbGultigVon
        {
            get { return _bankverbGultigVon; }
            // No range or ordering check against BankverbGultigBis; the default is
            // TorderelConverter.StandardDate.
            set { _bankverbGultigVon = value; }
        }

        /// <summary>
        /// Date of which this account is valid until. 
        /// </summary>
        public DateTime BankverbGultigBis
        {
            get { return _bankverbGultigBis; }
            // Not validated against BankverbGultigVon, so an end date before the start date is
            // accepted.
            set { _bankverbGultigBis = value; }
        }
    }
}
