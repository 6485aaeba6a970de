using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace VELSAFEN.Net
{
    /// <summary>
    /// A bank contact: the bank's address and code, the user, the accounts, the bank parameter data (BPD) and user
    /// parameter data (UPD) and free fields (e.g. the TAN of a two-step order). Saved as XML.
    /// </summary>
    public class BACContact
    {
        private readonly BACAccounts accounts;
        private readonly BACSegments bankData = new BACSegments();
        private readonly BACAccountData accountData = new BACAccountData();
        private readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public BACContact()
        {
            accounts = new BACAccounts(this);
            CountryCode = 280;
            HBCIVersion = 300;
        }

        public string BankCode { get; set; }

        public string UserID { get; set; }

        public string CustomerID { get; set; }

        /// <summary>The country code of the bank (280: Germany).</summary>
        public int CountryCode { get; set; }

        public int HBCIVersion { get; set; }

        /// <summary>The address of the bank's FinTS server.</summary>
        public string Url { get; set; }

        /// <summary>Whether a web scraper serves the contact (it has no FinTS server address).</summary>
        public bool IsWebScraping()
        {
            return string.IsNullOrEmpty(Url);
        }

        public BACAccounts Accounts
        {
            get { return accounts; }
        }

        /// <summary>The bank parameter data.</summary>
        public BACSegments BankData
        {
            get { return bankData; }
        }

        public BACAccountData AccountData
        {
            get { return accountData; }
        }

        /// <summary>Adds an account that the user or a scraper found (not from the bank's user parameter data).</summary>
        public void AddCustomAccount(BACAccount account)
        {
            accounts.Add(account);
        }

        public string this[string name]
        {
            get
            {
                string value;
                return fields.TryGetValue(name, out value) ? value : null;
            }
            set { SetField(name, value); }
        }

        public void SetField(string name, string value)
        {
            if (value == null)
                fields.Remove(name);
            else
                fields[name] = value;
        }

        /// <summary>The TAN given for the current order (field "TAN"), or null.</summary>
        public BACSecureString GetTan()
        {
            string tan = this["TAN"];
            return tan == null ? null : new BACSecureString(tan);
        }

        /// <summary>
        /// The security function in use (field "SecurityFunction"; 999 = one-step PIN), with its two-step procedure
        /// from the bank's HITANS and the TAN medium (field "TanMedium").
        /// </summary>
        public BACSecurityFunction GetActiveSecurityFunction()
        {
            string id = this["SecurityFunction"] ?? "999";
            BACSecurityFunction function = new BACSecurityFunction { Id = id };
            foreach (BACTwoStepProcedure procedure in new BACTwoStepProcedures(bankData))
                if (procedure.ID == id)
                    function.TwoStepProcedure = procedure;
            if (this["TanMedium"] != null)
                function.TanMedium = new BACTanMedium { TANMediumBezeichnung = this["TanMedium"] };
            return function;
        }

        /// <summary>The two-step procedure of the active security function, or null (one-step PIN).</summary>
        public BACTwoStepProcedure GetActiveTanMethod()
        {
            return GetActiveSecurityFunction().TwoStepProcedure;
        }

        /// <summary>The account named in the order segment's account group, or null.</summary>
        public BACAccount GetExecutingAccount(BACSegment segment)
        {
            string number = segment[Tools.DE_KTF1, Tools.DE_UNTERKONTO] as string;
            string bankCode = segment[Tools.DE_KTF1, Tools.DE_BLZ] as string;
            string iban = segment[Tools.DE_KTF1, "IBAN"] as string;
            foreach (BACAccount account in accounts)
                if (iban != null && iban == account.IBAN)
                    return account;
                else if (BACAccount.AreEqualAccountNumbers(account.AccountNumber, number) &&
                    (string.IsNullOrEmpty(bankCode) || bankCode == (account.BankCode ?? BankCode)))
                    return account;
            return null;
        }

        /// <summary>Checks the PIN against the rules of the contact's security medium and returns the PIN/TAN security.</summary>
        public IBACSecurity Authenticate(BACSecureString pin)
        {
            string media = this["SecurityMedia"] ?? "PINTAN";
            string plain = pin == null ? null : pin.GetPlainString();
            if (string.IsNullOrEmpty(plain) || plain.Length < BACSecurityMediaDetail.GetMinPinLength(media) ||
                plain.Length > BACSecurityMediaDetail.GetMaxPinLength(media))
                throw new BACException(BACException.Types.Authentication, "The PIN does not meet the rules: " + BACSecurityMediaDetail.GetPinRequirements(media)) { Code = BACException.ErrorCode.WRONG_PINTAN };
            if (BACSecurityMediaDetail.IsPinOnlyNumeric(media))
                foreach (char c in plain)
                    if (!char.IsDigit(c))
                        throw new BACException(BACException.Types.Authentication, "The PIN must hold digits only.") { Code = BACException.ErrorCode.WRONG_PINTAN };
            return new BACSecurityPinTan(pin);
        }

        public string SaveToXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Contact");
            doc.AppendChild(root);
            root.SetAttribute("BankCode", BankCode ?? "");
            root.SetAttribute("UserID", UserID ?? "");
            root.SetAttribute("CustomerID", CustomerID ?? "");
            root.SetAttribute("CountryCode", CountryCode.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("HBCIVersion", HBCIVersion.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("Url", Url ?? "");
            foreach (BACAccount account in accounts)
            {
                XmlElement e = Tools.SetNodeString(root, "Account");
                e.SetAttribute("AccountNumber", account.AccountNumber ?? "");
                e.SetAttribute("SubAccountNumber", account.SubAccountNumber ?? "");
                e.SetAttribute("BankCode", account.BankCode ?? "");
                e.SetAttribute("Currency", account.Currency ?? "");
                e.SetAttribute("IBAN", account.IBAN ?? "");
                e.SetAttribute("BIC", account.BIC ?? "");
                e.SetAttribute("Name", account.AcctName ?? "");
            }
            Tools.SetNodeString(root, "BankData", SegmentsText(bankData));
            Tools.SetNodeString(root, "UserData", SegmentsText(accountData.UserData));
            foreach (KeyValuePair<string, string> field in fields)
                if (field.Key != "TAN")
                    Tools.SetNodeString(root, "Field", field.Value).SetAttribute("Name", field.Key);
            return doc.OuterXml;
        }

        /// <summary>Loads the contact from its XML (as <see cref="SaveToXml"/> writes it).</summary>
        public void Load(byte[] data)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(Encoding.UTF8.GetString(data));
            XmlElement root = doc.DocumentElement;
            BankCode = root.GetAttribute("BankCode");
            UserID = root.GetAttribute("UserID");
            CustomerID = root.GetAttribute("CustomerID");
            if (root.HasAttribute("CountryCode"))
                CountryCode = int.Parse(root.GetAttribute("CountryCode"), CultureInfo.InvariantCulture);
            if (root.HasAttribute("HBCIVersion"))
                HBCIVersion = int.Parse(root.GetAttribute("HBCIVersion"), CultureInfo.InvariantCulture);
            Url = root.GetAttribute("Url");
            accounts.Clear();
            foreach (XmlElement e in root.SelectNodes("Account"))
                accounts.Add(new BACAccount(e.GetAttribute("BankCode"), e.GetAttribute("AccountNumber"))
                {
                    SubAccountNumber = e.GetAttribute("SubAccountNumber"),
                    Currency = e.GetAttribute("Currency"),
                    IBAN = e.GetAttribute("IBAN"),
                    BIC = e.GetAttribute("BIC"),
                    AcctName = e.GetAttribute("Name")
                });
            bankData.Clear();
            bankData.Load(BACSegment.WireEncoding.GetBytes(Tools.GetNodeString(root, "BankData") ?? ""));
            accountData.UserData.Clear();
            accountData.UserData.Load(BACSegment.WireEncoding.GetBytes(Tools.GetNodeString(root, "UserData") ?? ""));
            fields.Clear();
            foreach (XmlElement e in root.SelectNodes("Field"))
                fields[e.GetAttribute("Name")] = e.InnerText;
        }

        private static string SegmentsText(BACSegments segments)
        {
            StringBuilder sb = new StringBuilder();
            foreach (BACSegment segment in segments)
                sb.Append(segment.ToString());
            return sb.ToString();
        }
    }

    /// <summary>The user parameter data of a contact.</summary>
    public class BACAccountData
    {
        private readonly BACSegments userData = new BACSegments();

        public BACSegments UserData
        {
            get { return userData; }
        }
    }

    public class BACAccounts : List<BACAccount>
    {
        private readonly BACContact contact;

        internal BACAccounts(BACContact contact)
        {
            this.contact = contact;
        }

        public new void Add(BACAccount account)
        {
            account.Contact = contact;
            base.Add(account);
        }

        /// <summary>Finds an account by IBAN, or by account number (and sub-account, bank code, currency where given).</summary>
        public BACAccount FindAccount(string iban, string bic, string accountId, string subAccountId, string bankCode, string currency)
        {
            foreach (BACAccount account in this)
            {
                if (!string.IsNullOrEmpty(iban) && string.Equals(iban, account.IBAN, StringComparison.OrdinalIgnoreCase))
                    return account;
                if (!string.IsNullOrEmpty(accountId) && BACAccount.AreEqualAccountNumbers(accountId, account.AccountNumber) &&
                    (string.IsNullOrEmpty(subAccountId) || subAccountId == account.SubAccountNumber) &&
                    (string.IsNullOrEmpty(bankCode) || bankCode == account.BankCode) &&
                    (string.IsNullOrEmpty(currency) || currency == account.Currency))
                    return account;
            }
            return null;
        }
    }

    public class BACAccount
    {
        public BACAccount()
        {
            CountryCode = "280";
            Currency = "EUR";
        }

        public BACAccount(string bankCode, string accountNumber)
            : this()
        {
            BankCode = bankCode;
            AccountNumber = accountNumber;
        }

        /// <summary>An account of a contact from its user parameter segment (HIUPD: account group, IBAN, currency, owner).</summary>
        public BACAccount(BACContact contact, BACSegment segment)
            : this(segment[Tools.DE_KTF1, Tools.DE_BLZ] as string ?? contact.BankCode, segment[Tools.DE_KTF1, Tools.DE_UNTERKONTO] as string)
        {
            Contact = contact;
            SubAccountNumber = segment[Tools.DE_KTF1, Tools.DE_SUBACCOUNT] as string;
            IBAN = segment["IBAN1", 1] as string ?? segment[Tools.DE_KTF1, "IBAN"] as string;
            Currency = segment["Kontowaehrung1", 1] as string ?? "EUR";
            AcctName = segment[Tools.DE_KONTOINHABER1, 1] as string;
        }

        public BACContact Contact { get; internal set; }

        public string AccountNumber { get; set; }
        public string SubAccountNumber { get; set; }
        public string AccountId { get; set; }
        public string BankCode { get; set; }
        public string CountryCode { get; set; }
        public string Currency { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string AcctName { get; set; }
        public string NameEins { get; set; }
        public string NameZwei { get; set; }

        private readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        /// <summary>A free field of the account (e.g. "CUSTOM" for accounts a scraper added), or null.</summary>
        public string this[string name]
        {
            get
            {
                string value;
                return fields.TryGetValue(name, out value) ? value : null;
            }
            set { fields[name] = value; }
        }

        public bool IsSepa()
        {
            return !string.IsNullOrEmpty(IBAN);
        }

        /// <summary>SEPA orders need an IBAN, or a German account from which one is built.</summary>
        public bool IsSepaSupported()
        {
            return IsSepa() || (CountryCode == "280" && !string.IsNullOrEmpty(BankCode) && !string.IsNullOrEmpty(AccountNumber));
        }

        /// <summary>The bank's parameter segment (highest version) for an order type, or null if the bank offers none.</summary>
        public BACSegment FindOptimalBPDSegment(string segmentType)
        {
            return Contact == null ? null : Contact.BankData.FindBest(segmentType);
        }

        public BACSegment FindOptimalBPDSegment(string segmentType, bool unused)
        {
            return FindOptimalBPDSegment(segmentType);
        }

        /// <summary>Account numbers are equal if they differ only in leading zeros or spaces.</summary>
        /// <summary>Compares an account number held in a segment's element with another.</summary>
        public static bool AreEqualAccountNumbers(object number1, string number2)
        {
            return AreEqualAccountNumbers(number1 as string, number2);
        }

        public static bool AreEqualAccountNumbers(string number1, string number2)
        {
            if (number1 == null || number2 == null)
                return number1 == number2;
            return number1.Replace(" ", "").TrimStart('0') == number2.Replace(" ", "").TrimStart('0');
        }
    }

    /// <summary>A secret (PIN, TAN) that is handed on without being traced.</summary>
    public class BACSecureString
    {
        private readonly char[] value;

        public BACSecureString(string value)
        {
            this.value = value == null ? null : value.ToCharArray();
        }

        public string GetPlainString()
        {
            return value == null ? null : new string(value);
        }

        /// <summary>The number of characters of the secret.</summary>
        public int Length
        {
            get { return value == null ? 0 : value.Length; }
        }

        public static implicit operator BACSecureString(string value)
        {
            return new BACSecureString(value);
        }

        public override string ToString()
        {
            return value == null ? "" : new string('*', value.Length);
        }
    }

    public interface IBACSecurity
    {
        /// <summary>A parameter of the security by name (the PIN as "PIN" or "Password"), or null.</summary>
        string getParameter(string name);
    }

    public interface IBACSecurityPinTAN : IBACSecurity
    {
        /// <summary>The PIN; a scraper that asks the user for it sets it.</summary>
        BACSecureString Pin { get; set; }
    }

    /// <summary>PIN/TAN security: the PIN signs each message.</summary>
    public class BACSecurityPinTan : IBACSecurityPinTAN
    {
        public BACSecurityPinTan(BACSecureString pin)
        {
            Pin = pin;
        }

        public BACSecureString Pin { get; set; }

        /// <summary>The values the user gave for a web scraper's other parameters (by their ID).</summary>
        public Dictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        public string getParameter(string name)
        {
            string value;
            if (Parameters.TryGetValue(name, out value))
                return value;
            return string.Equals(name, "PIN", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "Password", StringComparison.OrdinalIgnoreCase)
                ? Pin.GetPlainString() : null;
        }
    }

    /// <summary>Sends a message's bytes to the bank and returns the answer.</summary>
    public interface IBACTransport
    {
        byte[] Send(byte[] message);
    }

    /// <summary>The address a dialog's messages go to.</summary>
    public class BACTransportItem
    {
        public string Url { get; set; }

        /// <summary>The form fields that the transport's side fills in (PIN, TAN) and their rules.</summary>
        public List<BACSecurityField> FormFields { get; } = new List<BACSecurityField>();

        public void AppendFormField(string id, string name, string type, string label, int minLength, int maxLength)
        {
            FormFields.Add(new BACSecurityField(id, name, label, minLength, maxLength));
        }
    }

    public class BACSecurityFunction
    {
        /// <summary>The security function code (999: one-step PIN; 9xx: a two-step procedure).</summary>
        public string Id { get; set; }
        public BACTanMedium TanMedium { get; set; }
        public BACTwoStepProcedure TwoStepProcedure { get; set; }
    }

    public class BACTanMedium
    {
        public string TANMediumBezeichnung { get; set; }
    }

    public class BACTwoStepProcedure
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public int SecurityFunction { get; set; }
        public int TanProcess { get; set; }
        public int ChallengeLength { get; set; }
        public string ChallengeName { get; set; }
        public bool ChallengeStructured { get; set; }
        public bool DelayedTANAllowed { get; set; }
        public bool MultipleTANAllowed { get; set; }
        public int NumberOfActiveTanLists { get; set; }
        public int NumberOfTANMedias { get; set; }
        public int TANFormat { get; set; }
        public int TANLength { get; set; }
        public string ZkaTanVerfahren { get; set; }
        public string ZkaTanVerfahrenVersion { get; set; }
    }

    /// <summary>The two-step procedures that the bank offers, read from its HITANS segments.</summary>
    public class BACTwoStepProcedures : List<BACTwoStepProcedure>
    {
        public BACTwoStepProcedures(BACSegments segments)
        {
            foreach (BACSegment segment in segments)
            {
                if (segment.Type != "HITANS")
                    continue;
                for (int i = 1; segment["Verfahren" + i, "Sicherheitsfunktion"] != null; i++)
                    Add(new BACTwoStepProcedure
                    {
                        SecurityFunction = Convert.ToInt32(segment["Verfahren" + i, "Sicherheitsfunktion"], CultureInfo.InvariantCulture),
                        ID = Convert.ToString(segment["Verfahren" + i, "Sicherheitsfunktion"], CultureInfo.InvariantCulture),
                        TanProcess = Convert.ToInt32(segment["Verfahren" + i, "TanProzess"], CultureInfo.InvariantCulture),
                        Name = Convert.ToString(segment["Verfahren" + i, "Name"], CultureInfo.InvariantCulture)
                    });
            }
        }
    }

    /// <summary>The PIN rules of a security medium ("PT" + scraper name, or "PINTAN"): 5 to 20 characters unless listed.</summary>
    public static class BACSecurityMediaDetail
    {
        private static readonly Dictionary<string, Tuple<int, int, bool>> Rules = new Dictionary<string, Tuple<int, int, bool>>
        {
            { "PINTAN", Tuple.Create(5, 20, false) },
        };

        private static Tuple<int, int, bool> Find(string media)
        {
            Tuple<int, int, bool> rule;
            return media != null && Rules.TryGetValue(media, out rule) ? rule : Rules["PINTAN"];
        }

        public static int GetMinPinLength(string media)
        {
            return Find(media).Item1;
        }

        public static int GetMaxPinLength(string media)
        {
            return Find(media).Item2;
        }

        public static bool IsPinOnlyNumeric(string media)
        {
            return Find(media).Item3;
        }

        public static string GetPinRequirements(string media)
        {
            Tuple<int, int, bool> rule = Find(media);
            return string.Format(CultureInfo.InvariantCulture, "PIN ({0}-{1} {2})", rule.Item1, rule.Item2, rule.Item3 ? "Ziffern" : "Zeichen");
        }
    }
}
