using System.Collections.Generic;

namespace VELSAFEN.Net
{
    public enum BACMessageStatus
    {
        bmstatSuccess,
        bmstatWarning,
        bmstatError,
        Success = bmstatSuccess,
        Warning = bmstatWarning,
        Error = bmstatError
    }

    /// <summary>A field that the user gives for a bank connection (user id, customer id...).</summary>
    public class BACContactParameter
    {
        public string ID { get; set; }
        public string Label { get; set; }
        public bool IsMandatory { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
        public string Value { get; set; }
    }

    /// <summary>How a bank is reached; its parameters are the fields the user gives.</summary>
    public class BACBankConnection
    {
        public BACContactParameter[] Parameters { get; set; }
    }

    /// <summary>A bank reached through a web scraper (SecurityMediaDetailID: the scraper's id, see BACScrapers).</summary>
    public class BACWebscrapingConnection : BACBankConnection
    {
        public string SecurityMediaDetailID { get; set; }

        /// <summary>The address of the scraper's site where the scraper names none (list's fifth field), or null.</summary>
        public string Url { get; set; }
    }

    /// <summary>A bank of the bank-code list (VELSAFEN.Net/BankCodes.txt: bank code; BIC; name; scraper id; site address).</summary>
    public class BACBankInfo
    {
        public string BankCode { get; private set; }
        public string BIC { get; private set; }
        public string Bankname { get; private set; }

        /// <summary>The web-scraping connection, or null if the bank is reached by FinTS only.</summary>
        public BACWebscrapingConnection WebscrapingConnection { get; private set; }

        public static BACBankInfo FindByBlz(string bankCode)
        {
            string[] row;
            if (bankCode == null || !BlzInfo.Banks.TryGetValue(bankCode, out row))
                return null;
            BACBankInfo info = new BACBankInfo { BankCode = row[0], BIC = row[1], Bankname = row[2] };
            if (row.Length > 3 && row[3].Length > 0)
                info.WebscrapingConnection = new BACWebscrapingConnection
                {
                    SecurityMediaDetailID = row[3],
                    Url = row.Length > 4 ? row[4] : null,
                    Parameters = new[] { new BACContactParameter { ID = "UserID", Label = "Anmeldename", IsMandatory = true, MinLength = 1, MaxLength = 60 },
                        new BACContactParameter { ID = "CustomerID", Label = "Kundennummer", MinLength = 0, MaxLength = 60 } }
                };
            return info;
        }
    }

    /// <summary>Hands out the options of a contact (e.g. API credentials); this base reads the banking options (BACConfig).</summary>
    public class BACContactDataProvider
    {
        public virtual string GetOptions(string name)
        {
            return BACConfig.GetOption(name);
        }
    }
}
