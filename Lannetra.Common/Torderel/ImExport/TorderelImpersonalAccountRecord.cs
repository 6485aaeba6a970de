using System;
using Lannetra.Common.Torderel.ImExport.Interop;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// This record model represents an extraction of an impersonal/abstract account 
    /// of a client database.
    /// </summary>
    public class TorderelImpersonalAccountRecord : ITorderelImpersonalAccountRecord
    {
        /// <summary>
        /// This field serves for the final storage of the value of Konto. 
        /// </summary>
        private int _konto;

        /// <summary>
        /// This field serves for the final storage of the value of KontenBeschriftung. 
        /// </summary>
        private string _kontenBeschriftung;

        /// <summary>
        /// Account number. This value can't be changed when used in combination 
        /// with the Nummernkreis pattern!
        /// Required field! Value range: >0 and <=99999999
        /// The length may be extended to 8 digits with the configuration parameter 'Kontenrahmenprefix'.
        /// Is ignored if the parameter Nummernkreise is defined.
        /// </summary>
        public int Konto
        {
            get { return _konto; }
            set
            {
                // Unlike the other data classes, this setter throws instead of clamping, so a bad
                // Konto aborts whoever assigns it, including a row being parsed.
                if (value >= 100000000)
                    throw new ArgumentOutOfRangeException("_konto", value,
                                                          "Konto value is out of range. Should have a maximum of 8 digits!");
                // Zero and negatives are rejected, so the accepted range is 1 to 99999999.
                if (value < 1)
                    throw new ArgumentOutOfRangeException("_konto", value,
                                                          "Konto value is out of range. Should have a value greater than 0!");

                _konto = value;
            }
        }

        /// <summary>
        /// Account/the account's balance name (maximum 40 characters)
        /// Required field!
        /// </summary>
        public string KontenBeschriftung
        {
            get { return _kontenBeschriftung; }
            set
            {
                // Null becomes String.Empty, but an empty string is still accepted, even though
                // the field is documented as required.
                if (value == null)
                    _kontenBeschriftung = String.Empty;
                else
                {
                    // Overlong text throws rather than being truncated, unlike the string fields
                    // of BankInfo and BillingAddress; exactly 40 characters is still accepted.
                    if (value.Length > 40)
                        throw
                            new ArgumentOutOfRangeException("_kontenBeschriftung", value,
                                                            "Kontenbeschriftung value is out of range. Should have a maximum of 40 characters!");

                    _kontenBeschriftung = value;
                }
            }
        }
    }
}
