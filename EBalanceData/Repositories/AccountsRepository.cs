/*
 * Builds the chart of accounts once per process as a singleton and serves it from memory. On first
 * access it reads two XML sources through FilesManager: the saved account data and the chart data.
 * It keys each account by Id and reconciles the two sets, asking the user before keeping amounts
 * that the chart changed or added. It writes the merged set back as the saved account data. Then
 * it picks each account's current amount by the amount type that GcdElementsRepository reports.
 * The query and reset methods afterwards work only on that in-memory dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EBalanceCommon.Controls;
using EBalanceCommon.Files;
using EBalanceData.Common;
using EBalanceData.Model.Enums;
using Valvavel.Core.Diagnostics.Logging;
using Account = EBalanceData.Model.Account;
using Amount = EBalanceData.Model.Amount;

namespace EBalanceData.Repositories
{
    public class AccountsRepository : BaseRepository
    {
        #region Constants

        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        #endregion

        #region Private Members

        /// <summary>
        /// Null until the first Instance access, and null again after Reset.
        /// </summary>
        private static AccountsRepository _instance;
        /// <summary>
        /// Accounts keyed by Id, assigned only in CompareAccounts, so every public method depends
        /// on having been reached through Instance.
        /// </summary>
        private Dictionary<string, Account> _accounts;

        #endregion

        #region Construction and Initialization

        private AccountsRepository()
        {
        }

        public static AccountsRepository Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The instance is stored before loading because CompareAccounts and
                    // SetAccountValueByAmountType are instance methods that fill and read its
                    // dictionary.
                    _instance = new AccountsRepository();
                    // Saved data is read first and chart data second; CompareAccounts takes the
                    // chart set as the new one and the saved set as the old one.
                    Dictionary<string, Account> accounts = ReadAccounts(FilesManager.GetAccountsData());
                    Dictionary<string, Account> newAccounts = ReadAccounts(FilesManager.GetAccountschartData());
                    _instance.CompareAccounts(newAccounts, accounts);
                    // This has to follow CompareAccounts, which is what assigns _accounts.
                    _instance.SetAccountValueByAmountType();
                }

                return _instance;
            }
        }

        public static void Reset()
        {
            // The next Instance access rereads both files, may prompt the user again and rewrites
            // the saved data.
            _instance = null;
        }

        public void Init()
        {
        }

        #endregion

        #region Public Methods

        public IList<Account> GetAccounts()
        {
            return _accounts.Values.ToList();
        }

        public IList<Account> GetAccounts(bool booked)
        {
            return _accounts.Values.Where(a => a.Booked == booked).ToList();
        }

        /// <summary>
        /// Each nullable filter applies only when it has a value. For the Opening statement type,
        /// accounts whose Mapping contains "G" are excluded.
        /// </summary>
        public IList<Account> GetAccounts(bool? booked, bool? mapped, StatementType statementType)
        {
            IList<Account> accounts = _accounts.Values.ToList();
            if (booked.HasValue)
            {
                accounts = accounts.Where(a => a.Booked == booked).ToList();
            }

            if (mapped.HasValue)
            {
                accounts = accounts.Where(a => a.Mapped == mapped).ToList();
            }
            if (statementType == StatementType.Opening)
                accounts = accounts.Where(a => !a.Mapping.Contains("G")).ToList();
            return accounts;
        }

        /// <summary>
        /// An unknown id yields null rather than an exception.
        /// </summary>
        public Account GetAccount(string id)
        {
            if (_accounts.ContainsKey(id))
            {
                return _accounts[id];
            }

            return null;
        }

        public void ResetMapped()
        {
            foreach (Account account in _accounts.Values)
            {
                account.Mapped = false;
            }
        }

        /// <summary>
        /// An unknown id is ignored.
        /// </summary>
        public void ResetMapped(string id)
        {
            Account account = GetAccount(id);
            if (account != null)
            {
                account.Mapped = false;
            }
        }

        /// <summary>
        /// Rereads the chart data on every call. It returns the InfoText of the first AmountInfo
        /// under an Additional element whose Type equals the current amount type, or an empty
        /// string when there is no document or no match.
        /// </summary>
        public String GetInfoText()
        {
            XDocument xDocument = FilesManager.GetAccountschartData();
            if (xDocument != null)
            {
                IEnumerable<XElement> additional = xDocument.Descendants("Additional");
                IEnumerable<XElement> amountInfoList = additional.Descendants("AmountInfo");
                foreach (var amountInfo in amountInfoList)
                {
                    if (XmlHelper.GetAttributeValueAsInt(amountInfo, "Type") == (int) GcdElementsRepository.Instance.GetAmountType())
                    {
                        return XmlHelper.GetAttributeValue(amountInfo, "InfoText");
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Same lookup as GetInfoText, but it returns the InfoTooltip attribute.
        /// </summary>
        public String GetInfoTooltip()
        {
 XDocument xDocument = FilesManager.GetAccountschartData();
 if (xDocument != null)
 {
     IEnumerable<XElement> additional = xDocument.Descendants("Additional");
     IEnumerable<XElement> amountInfoList = additional.Descendants("AmountInfo");
     foreach (var amountInfo in amountInfoList)
     {
         if (XmlHelper.GetAttributeValueAsInt(amountInfo, "Type") == (int)GcdElementsRepository.Instance.GetAmountType())
         {
             return XmlHelper.GetAttributeValue(amountInfo, "InfoTooltip");
         }
     }
 }
 return "";
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Every Account element at any depth becomes an Account. Id and Name also seed DisplayId
        /// and DisplayName, and Booked is true only for the exact attribute value "1". A null
        /// document gives an empty dictionary, which CompareAccounts treats as having no saved
        /// data.
        /// </summary>
        private static Dictionary<string, Account> ReadAccounts(XDocument xDocument)
        {
            Dictionary<string, Account> result = new Dictionary<string, Account>();

            if (xDocument != null)
            {
                IEnumerable<XElement> accountList = xDocument.Descendants("Account");
                foreach (var account in accountList)
                {
                    Account newAccount = new Account
                    {
                        Id = XmlHelper.GetAttributeValue(account, "Id"),
                        DisplayId = XmlHelper.GetAttributeValue(account, "Id"),
                        Name = XmlHelper.GetAttributeValue(account, "Name"),
                        DisplayName = XmlHelper.GetAttributeValue(account, "Name"),
                        CategoryId = XmlHelper.GetAttributeValue(account, "CategoryId"),
                        CategoryName = XmlHelper.GetAttributeValue(account, "CategoryName"),
                        SubcategoryId = XmlHelper.GetAttributeValue(account, "SubCategoryId"),
                        SubcategoryName = XmlHelper.GetAttributeValue(account, "SubCategoryName"),
                        Mapping = XmlHelper.GetAttributeValue(account, "Mapping"),
                        Booked = XmlHelper.GetAttributeValue(account, "Booked") == "1",
                        Amounts = GetAmounts(account)
                    };
                    // The indexer overwrites instead of throwing, so with a duplicate Id the last
                    // element in document order wins.
                    result[newAccount.Id] = newAccount;
                }
            }

            return result;
        }

        private static List<Amount> GetAmounts(XElement element)
        {
            List<Amount> amounts = new List<Amount>();
            // Descendants also picks up Amount elements nested deeper under the account.
            IEnumerable<XElement> elements = element.Descendants("Amount");
            foreach (XElement amountElement in elements)
            {
                Amount amount = new Amount
                {
                    Activa = XmlHelper.GetAttributeValueAsDecimal(amountElement, "Activa"),
                    Passiva = XmlHelper.GetAttributeValueAsDecimal(amountElement, "Passiva"),
                    GuV = XmlHelper.GetAttributeValueAsDecimal(amountElement, "GuV"),
                    Value = XmlHelper.GetAttributeValueAsDecimal(amountElement, "Value"),
                    Display = XmlHelper.GetAttributeValue(amountElement, "Display"),
                    AmountType = (AmountType) XmlHelper.GetAttributeValueAsInt(amountElement, "Type"),
                };
                amounts.Add(amount);
            }

            return amounts;
        }

        /// <summary>
        /// Sets amountsExists at the first chart account that either differs by Equals from the
        /// saved account with the same Id, or has no saved counterpart and carries a non-zero
        /// amount. Example: saved {A}, chart {A unchanged, B with a non-zero amount}: A is skipped,
        /// and B is new and non-zero, so the user is prompted.
        /// </summary>
        private void CompareAccounts(Dictionary<string, Account> newAccounts, Dictionary<string, Account> oldAccounts)
        {
            bool amountsExists = false;
            // With no saved data, as on a first run, there is no prompt and the chart amounts are
            // taken as they are.
            if (oldAccounts.Count > 0)
            {
                foreach (KeyValuePair<string, Account> newAccount in newAccounts)
                {
                    if (oldAccounts.ContainsKey(newAccount.Key))
                    {
                        Account oldAccount = oldAccounts[newAccount.Key];
                        if (newAccount.Value.Equals(oldAccount))
                        {
                            continue;
                        }
                        amountsExists = true;
                        break;
                    }

                    if (!newAccount.Value.Amounts.All(a => a.IsZero))
                    {
                        amountsExists = true;
                        break;
                    }
                }
            }

            // Answering No reverts only the amounts. Accounts that also exist in the saved data
            // get the saved Amounts list reference, and new ones are reset. The other chart
            // attributes, such as names, mapping and booked flag, are kept either way.
            if (amountsExists && CustomMessageBox.Show(Resources.Resource.Amounts_Check, Resources.Resource.Title, MessageBoxButtons.YesNo, MessageBoxIcon.None, FormStartPosition.CenterScreen) == DialogResult.No)
            {
                foreach (KeyValuePair<string, Account> newAccount in newAccounts)
                {
                    if (oldAccounts.ContainsKey(newAccount.Key))
                    {
                        newAccount.Value.Amounts = oldAccounts[newAccount.Key].Amounts;
                    }
                    else
                    {
                        newAccount.Value.ResetAmounts();
                    }
                }
            }

            // Accounts found only in the saved data are dropped here and disappear from the file
            // on the next save.
            _accounts = newAccounts;

            // The merged set is persisted on every construction, so the saved data always mirrors
            // the last loaded chart.
            SaveAccountsInFile();
        }

        /// <summary>
        /// Writes a DATA/AccountsChart/Account/Amount tree that ReadAccounts can read back. Display
        /// names are not written, since reading derives them from Id and Name. Decimals use two
        /// places in the invariant culture, so 1234.5 becomes "1234.50" whatever the UI culture is.
        /// </summary>
        private void SaveAccountsInFile()
        {
            XDocument xDocumentSaved = new XDocument();

            XElement dataRootElement = new XElement("DATA");
            xDocumentSaved.Add(dataRootElement);

            XElement accountsChartElement = new XElement("AccountsChart");
            dataRootElement.Add(accountsChartElement);

            foreach (Account account in _accounts.Values)
            {
                XElement accountElement = new XElement("Account");
                accountElement.Add(new XAttribute("Id", account.Id));
                accountElement.Add(new XAttribute("Name", account.Name));
                accountElement.Add(new XAttribute("CategoryId", account.CategoryId));
                accountElement.Add(new XAttribute("CategoryName", account.CategoryName));
                accountElement.Add(new XAttribute("SubCategoryId", account.SubcategoryId));
                accountElement.Add(new XAttribute("SubCategoryName", account.SubcategoryName));
                accountElement.Add(new XAttribute("Mapping", account.Mapping));
                accountElement.Add(new XAttribute("Booked", account.Booked ? 1 : 0));

                foreach (Amount amount in account.Amounts)
                {
                    XElement amountElement = new XElement("Amount");

                    amountElement.Add(new XAttribute("Type", (int) amount.AmountType));
                    amountElement.Add(new XAttribute("Value", amount.Value.ToString("0.00", CultureInfo.InvariantCulture)));
                    amountElement.Add(new XAttribute("Display", amount.Display));
                    amountElement.Add(new XAttribute("Activa", amount.Activa.ToString("0.00", CultureInfo.InvariantCulture)));
                    amountElement.Add(new XAttribute("Passiva", amount.Passiva.ToString("0.00", CultureInfo.InvariantCulture)));
                    amountElement.Add(new XAttribute("GuV", amount.GuV.ToString("0.00", CultureInfo.InvariantCulture)));

                    accountElement.Add(amountElement);
                }
                accountsChartElement.Add(accountElement);
            }

            FilesManager.SetAccountsData(xDocumentSaved);
        }

        /// <summary>
        /// For each account, it uses the first Amount whose type equals the current amount type. A
        /// booked account takes that Value and Display. An unbooked account is forced to zero with
        /// an empty display, and a non-zero file value is only logged. When no amount of that type
        /// exists, the account keeps its previous Amount and an error is logged.
        /// </summary>
        public void SetAccountValueByAmountType()
        {
            AmountType amountType = GcdElementsRepository.Instance.GetAmountType();
            foreach (Account account in _accounts.Values)
            {
                Amount amount = account.Amounts.FirstOrDefault(a => a.AmountType == amountType);
                if (amount != null)
                {
                    if (account.Booked)
                    {
                        account.Amount = amount.Value;
                        account.DisplayAmount = amount.Display;
                    }
                    else
                    {
                        account.Amount = decimal.Zero;
                        account.DisplayAmount = "";
                        if (amount.Value != decimal.Zero)
                            _log.Info("SetAccountValueByAmountType::Unbooked account: " + account.Name + " has value: " + amount.Value);
                    }
                }
                else
                {
                    _log.Error("SetAccountValueByAmountType::Amount not found for amount type: " + amountType.GetDescription());
                }
            }
        }

        #endregion
    }
}
