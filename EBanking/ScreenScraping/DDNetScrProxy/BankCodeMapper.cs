/*
 * Translates an eight-digit institution code, fixed at construction, into the bank code, display
 * name and access parameters used for credit-card and loyalty-program logins. Two static tables
 * hold the known codes, are filled once by the static constructor and are shared by every
 * instance, which only reads them. The Map methods and GetAccessParam look in the credit-card
 * table first, then in the loyalty table, and otherwise return their argument or null. IsPaypal
 * checks one fixed code that is also a loyalty-table key, so IsLoyaltyProgram is true for it as
 * well.
 */
using System;
using System.Collections.Generic;
using VELSAFEN.Net;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>
    /// Maps an internal institution code to the bank code, display name and login field rules
    /// passed to VELSAFEN. Lookups fall through to the given argument when the code is in neither
    /// table.
    /// </summary>
    public class BankCodeMapper : IDisposable
    {
        /// <summary>
        /// After construction this is always at least eight characters long and is the key for
        /// every lookup; the arguments of the Map methods serve only as fallback values.
        /// </summary>
        private string m_sBankCode;
        #region Constructors 

        public BankCodeMapper(string sBankCode)
        {
            // A null or empty code becomes all zeros, a key that neither table contains, so every
            // lookup falls through.
            m_sBankCode = "00000000";
            if (!string.IsNullOrEmpty(sBankCode))
            {
                // Short codes are padded on the left to the eight-character table keys, so
                // "2001000" becomes "02001000" and matches American Express; a code longer than
                // eight characters stays unchanged and matches nothing.
                m_sBankCode = sBankCode.PadLeft(8, '0');
            }
        }

        #endregion //Constructors
        
        #region Methods 

        public bool IsCreditCard()
        {
            return _mapCreditCard.ContainsKey(m_sBankCode);
        }

        public bool IsPaypal()
        {
            return (m_sBankCode == "01005000");
        }

        public bool IsLoyaltyProgram()
        {
            return _mapLoyaltyProgram.ContainsKey(m_sBankCode);
        }

        /// <summary>
        /// Returns the code stored for this instance's institution, not a translation of sBankCode;
        /// sBankCode comes back unchanged only when neither table has the instance code.
        /// </summary>
        public string MapBankCode(string sBankCode)
        {
            string sMappedBankCode = sBankCode;
            // The credit-card table wins when both tables hold the key; no key is in both today,
            // so this order matters only if such a key is added.
            if (_mapCreditCard.ContainsKey(m_sBankCode))
            {
                BankCodeMapperData oMapData = _mapCreditCard[m_sBankCode];
                sMappedBankCode = oMapData.BankCode;
            }
            else if (_mapLoyaltyProgram.ContainsKey(m_sBankCode))
            {
                BankCodeMapperData oMapData = _mapLoyaltyProgram[m_sBankCode];
                sMappedBankCode = oMapData.BankCode;
            }
            return sMappedBankCode;
        }

        /// <summary>
        /// Uses the same lookup order as MapBankCode, so the code "02012000" yields "TARGOBANK
        /// Kreditkarte" whatever name is passed.
        /// </summary>
        public string MapBankName(string sBankName)
        {
            string sMappedBankName = sBankName;
            if (_mapCreditCard.ContainsKey(m_sBankCode))
            {
                BankCodeMapperData oMapData = _mapCreditCard[m_sBankCode];
                sMappedBankName = oMapData.BankName;
            }
            else if (_mapLoyaltyProgram.ContainsKey(m_sBankCode))
            {
                BankCodeMapperData oMapData = _mapLoyaltyProgram[m_sBankCode];
                sMappedBankName = oMapData.BankName;
            }
            return sMappedBankName;
        }

        /// <summary>
        /// Returns null for unmapped codes and for entries built without access parameters, such as
        /// "02005000", "02019000" and every loyalty entry.
        /// </summary>
        public AccessParameterData GetAccessParam()
        {
            AccessParameterData oAccessParamData = null; //we do not need a parameter for paypal
            
            if (_mapCreditCard.ContainsKey(m_sBankCode))
            {
                BankCodeMapperData oMapData = _mapCreditCard[m_sBankCode];
                oAccessParamData = oMapData.AccessParam;
            }
            else if (_mapLoyaltyProgram.ContainsKey(m_sBankCode))
            {
                BankCodeMapperData oMapData = _mapLoyaltyProgram[m_sBankCode];
                oAccessParamData = oMapData.AccessParam;
            }

            return oAccessParamData;
        }
        #endregion // Methods

        #region Members

        /// <summary>
        /// Static field initializers run before the static constructor body, so both dictionaries
        /// exist when the Add calls below execute.
        /// </summary>
        private static Dictionary<string, BankCodeMapperData> _mapCreditCard = new Dictionary<string, BankCodeMapperData>();
        private static Dictionary<string, BankCodeMapperData> _mapLoyaltyProgram = new Dictionary<string, BankCodeMapperData>();
        #endregion // Members

        #region Constructors
        
        /// <summary>
        /// Runs once, before the type is first used; Dictionary.Add throws on a repeated key, which
        /// would leave the type unusable, so each new code must be unique within its table.
        /// </summary>
        static BankCodeMapper()
        {
            // Each entry pairs the target bank code and display name with a label string and
            // numeric settings that this class hands on without reading them.
            _mapCreditCard.Add(
                "02001000",
                new BankCodeMapperData("51230500", "American Express",
                new AccessParameterData("Kartennummer", 0, 15, 15, 0, 0))
                );
            _mapCreditCard.Add(
                "02002000",
                new BankCodeMapperData("37010050", "Postbank Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 1, 13, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02003000",
                new BankCodeMapperData("10070000", "DraraTia Kreditkarte",
                new AccessParameterData("Kartennummer", 1, 16, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02004000",
                new BankCodeMapperData("10040000", "Commerzbank Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 0, 16, 16, 0, 0))
                );
            // Maps a second institution code to the same target, name and parameters as
            // "02004000"; each call builds its own data objects.
            _mapCreditCard.Add(
                "02007000",
                new BankCodeMapperData("10040000", "Commerzbank Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 0, 16, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02005000",
                new BankCodeMapperData("10050000", "ADAC Kreditkarte", null)
                );
            _mapCreditCard.Add(
                "02008000",
                new BankCodeMapperData("12030000", "DKB Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 0, 16, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02009000",
                new BankCodeMapperData("99931401", "Lufthansa Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 1, 16, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02010000",
                new BankCodeMapperData("27020000", "Volkswagen Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 1, 13, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02011000",
                new BankCodeMapperData("20130600", "Barclay Kreditkarte",
                new AccessParameterData("Product-ID/Konto", 1, 8, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02012000",
                new BankCodeMapperData("30020900", "TARGOBANK Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 1, 13, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02016000",
                new BankCodeMapperData("20050550", "Quanelia Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 1, 16, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02017000",
                new BankCodeMapperData("25020600", "Santander Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 0, 16, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02018000",
                new BankCodeMapperData("50050201", "1822direkt Kreditkarte",
                new AccessParameterData("Kreditkartennummer", 1, 16, 16, 0, 0))
                );
            _mapCreditCard.Add(
                "02019000",
                new BankCodeMapperData("99959997", "ebay Kreditkarte", null)
                );

            _mapLoyaltyProgram.Add(
                "01002000",
                new BankCodeMapperData("LYT-PAYB", "Payback", null)
                );
            _mapLoyaltyProgram.Add(
                "01003000",
                new BankCodeMapperData("LYT-MILE", "Miles&More", null)
                );
            _mapLoyaltyProgram.Add(
                "01003004",
                new BankCodeMapperData("LYT-BAHNBONUS", "BahnBonus", null)
                );
            _mapLoyaltyProgram.Add(
                "01003003",
                new BankCodeMapperData("LYT-BAHNCOMFORT", "BahnComfort", null)
                );
            _mapLoyaltyProgram.Add(
                "01002001",
                new BankCodeMapperData("LYT-DEUC", "DeutschlandCard", null)
                );
            // This is the code that IsPaypal tests, so the lookups also treat PayPal as a loyalty
            // program.
            _mapLoyaltyProgram.Add(
                "01005000",
                new BankCodeMapperData("LYT-PAPI", "Paypal", null)
                );
        }
        #endregion

        private void ReleaseResources()
        {
        }

        #region IDisposable Members

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            // Goes through the virtual overload so that a subclass override also runs, then tells
            // the garbage collector not to call a finalizer for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
