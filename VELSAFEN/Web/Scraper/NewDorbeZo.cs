/*
 * Scrapes an online-banking website and turns its HTML pages into HBCI-style response segments.
 * Login posts the credential form; ProcessHKVVB lists accounts as HIKAZ and HISAL segments;
 * ExecuteDKBUM fetches posted transactions for one account; ExecuteDKBKU reads balances for every
 * listed account; ExecuteDKBKD reads one account's information block. The methods share
 * currentDoc: each Load or Post replaces it, and later steps parse whatever page the previous step
 * left, so Login has to run first. Several methods pass each new page to loginpage, which throws a
 * typed exception when the page shows a known error marker, so parsing stops early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VELSAFEN.Net;
using HtmlAgilityPackExtensions;
using HtmlAgilityPack;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Errors;
using ErrorDetails;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Scraper for one banking site, plugged into the BACWebScraper base, which supplies Load,
    /// Post, currentDoc, contact, security and the transaction dispatch.
    /// </summary>
    public class NewDorbeZo : BACWebScraper
    {
        /// <summary>
        /// Filled in the constructor by the base class's RetrieveBPDs.
        /// </summary>
        private BACSegments m_BPDs = new BACSegments();
        private string m_startUrl;

        /// <summary>
        /// Captures the text after "Neu" and any following whitespace or line breaks, up to the
        /// first comma; for "Neu\n  A B, C" group 1 is "A B". Also used for the bank code in
        /// GetAccountBalance.
        /// </summary>
        private Regex m_accOwner = new Regex(@"Neu(?:\r\n|\r|\n|\s)*([^,]*)");
        /// <summary>
        /// Captures the run of digits at the very start of the text. If the text does not start
        /// with a digit, the empty match at position 0 is found first and group 1 is "".
        /// </summary>
        private Regex m_circa = new Regex(@"(\d*)");
        /// <summary>
        /// Optional letters (or one other character), then digits, then optional letters (or one
        /// other character); used by cleanIBAN_BIC to pull an account id with its currency suffix.
        /// </summary>
        private Regex m_curr = new Regex(@"(([a-zA-Z]*)|(.))?\d*(([a-zA-Z]*)|(.))");

        public NewDorbeZo(string startUrl)
        {
            // Loads the bank parameter segments before the start URL is stored.
            RetrieveBPDs(ref m_BPDs);
            m_startUrl = startUrl;
            // ElementsFlags is a static HtmlAgilityPack dictionary, so this affects every document
            // parsed in the process. Remove comes first because adding an existing key throws.
            // Flagging form only as CanOverlap lets the parser keep the inputs as children of the
            // form node, which the form-based Post calls and XPath lookups rely on.
            HtmlNode.ElementsFlags.Remove("form");
            HtmlNode.ElementsFlags.Add("form", HtmlElementFlag.CanOverlap);
        }

        /// <summary>
        /// Login. Loads the start page and posts the user's credentials.
        /// </summary>
        protected override void Login(BACMessage message)
        {
            // Error markers are checked on the start page before the credential fields are looked
            // up.
            currentDoc = Load(m_startUrl);
            loginpage(currentDoc);

            // Credentials are written into the value attributes of the parsed DOM, so the
            // following Post submits them with the rest of the form.
            currentDoc.SafeSelectSingleNode("//input[@name='j_username' and @type='text']").SetAttributeValue("value", contact.UserID);
            currentDoc.SafeSelectSingleNode("//input[@name='j_password' and @type='password']").SetAttributeValue("value", security.getParameter("password"));
            currentDoc = Post(currentDoc);

            // The page returned by the post is checked for error markers first, so a known error
            // text wins over the generic message below.
            loginpage(currentDoc);
            // For this one bank code, a username field still present after posting means the login
            // page came back. This is reported as the institute being unavailable.
            if (contact.BankCode == "72490002" && currentDoc.DocumentNode.SelectSingleNode("//input[@name='j_username' and @type='text']") != null)
            {
                throw new DetailedException("Login", "Northfield Savings is currently not available.");
            }
        }

        /// <summary>
        /// Logout. Closes the Webpage. 
        /// </summary>
        /// <param name="scraper">object scraper that called LogOut</param>
        protected override void Logout(Object scraper)
        {
            try
            {
                // The logout link's href may be relative, so it is resolved against the last
                // response URI before loading.
                currentDoc = Load(new Uri(LastResponseUri, currentDoc.SafeSelectSingleNode(@"//a[@title='Abmelden']").GetAttributeValue("href", null)).AbsoluteUri);
            }
            catch (Exception e)
            {
                // Any failure while logging out is only traced, at verbose level and only when a
                // Ticket exists; the exception is never rethrown.
                if (Ticket != null)
                {
                    Ticket.Trace(BACMonitorTraceLevel.verbose, "Logged out", e);
                }
            }
        }

        /// <summary>
        /// Processes a HKVVB Transaction.
        /// </summary>
        /// <param name="transHKVVB">Transaction to be processed</param>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            // Static HIVVB answer: the user ID plus fixed maximum challenge and response classes
            // of 5.
            BACSegment hikvbRes = new BACSegment("HIVVB", 3);
            hikvbRes["User ID", 1] = contact.UserID;
            hikvbRes["Max. Challenge Class", 1] = "5";
            hikvbRes["Max. Response Class", 1] = "5";
            hikvbRes.Verify();
            transHKVVB.ResponseSegments.Add(hikvbRes);

            HtmlNode accOwnerNode = currentDoc.SafeSelectSingleNode("//p[@class=\'headLine3\']/font");

            // The owner name is taken from the page header with m_accOwner and reused for every
            // account row below.
            string accOwner = m_accOwner.Match(accOwnerNode.InnerText.Trim()).Groups[1].Value;

            HtmlNodeCollection eAccounts = currentDoc.DocumentNode.SelectNodes("//div[@class='functionBar3']/a");

            // If the overview shows no account links, the page's hidden link form is posted to
            // reach the account list. Without both forms, no account data can be produced, so the
            // method throws.
            if (eAccounts == null)
            {
                HtmlNode form = currentDoc.DocumentNode.SelectSingleNode("//form[@id=\'_id_1\']");
                HtmlNode subform = currentDoc.DocumentNode.SelectSingleNode("//form[@name=\'_link_hidden_\']");
                if (form != null && subform != null)
                {
                    currentDoc = Post(form, subform);
                }
                else
                {
                    throw new DetailedException("Scraper", "Unable to retrieve Account Information; eAccounts was null.");
                }
                eAccounts = currentDoc.SafeSelectNodes("//div[@class=\'functionBar3\']/a");
            }

            foreach (HtmlNode row in eAccounts)
            {
                BACSegment hikaz = new BACSegment("HIKAZ", 5);
                // Cell 2 holds the account id; cleanIBAN_BIC keeps its digits with any letter
                // prefix and suffix, such as the currency.
                string acc = cleanIBAN_BIC(row.SafeSelectSingleNode("td[2]/nobr").InnerText);
                hikaz["Account", "Account Id"] = acc;
                hikaz["Account", "KIK Country Code"] = "280";
                hikaz["User ID", 1] = contact.UserID;
                // The customer ID is a fixed value here, not read from the page.
                hikaz["Customer ID", 1] = "9999999999";
                SetAccountOwner(hikaz, accOwner);

                string accName = getAccName(row);
                hikaz["Account Name", 1] = accName;

                // The type code comes from keywords checked in order, so a name containing both
                // TAGESGELD and GIRO becomes "Z". A name with none of the three keywords aborts
                // the whole HKVVB processing.
                accName = accName.ToUpper();
                if (accName.Contains("TAGESGELD"))
                {
                    accName = "Z";
                }
                else if (accName.Contains("SPAREN"))
                {
                    accName = "S";
                }
                else if (accName.Contains("GIRO"))
                {
                    accName = "G";
                }
                else
                {
                    throw new ProcessingException("Account Type Code not in expected [Z, S, G] but " + accName);
                }
                hikaz["Account Type Code", 1] = accName;

                // Account ids ending in EUR get HKKAZ to HKKAZ3 in their allowed transactions. All
                // others also get HKKAZ4.
                if (acc.EndsWith("EUR"))
                {
                    Utilities.AppendTransactionsToUpd(hikaz, new string[] { "HKKAZ", "HKKAZ2", "HKKAZ3" });
                }
                else
                {
                    Utilities.AppendTransactionsToUpd(hikaz, new string[] { "HKKAZ", "HKKAZ2", "HKKAZ3", "HKKAZ4" });
                }
                transHKVVB.ResponseSegments.Add(hikaz);

                BACSegment hisal = new BACSegment("HISAL", 6);
                hisal["Account", "Account Id"] = hikaz["Account", "Account Id"];
                hisal["Account", "KIK Country Code"] = "280";
                hisal["Account", "KIK Bank Code"] = contact.BankCode;
                hisal["Account Name", 1] = hikaz["Account Name", 1];
                string balance = "";
                // The string passed by ref is what ends up in the Currency field below. If
                // ParseDecimal returns null, .Value throws and the whole transaction fails.
                decimal? parsebalance = Utilities.ParseDecimal(row.SafeSelectSingleNode("td[3]/nobr").InnerText, ref balance);
                // The amount is stored unsigned and the sign goes into a separate field: -12.50
                // becomes Value 12.50 with Sign "D", and zero gets "C".
                hisal["Balance", "Value"] = Math.Abs(parsebalance.Value);
                hisal["Balance", "Sign"] = parsebalance < 0 ? "D" : "C";
                hisal["Balance", "Currency"] = balance;
                hisal["Balance", "Date"] = DateTime.Today;
                // Balances are collected in the base class's balanceSegments instead of the HKVVB
                // response.
                balanceSegments.Add(hisal);
            }
        }

        /// <summary>
        /// Builds the display name as "&lt;span 2 text&gt; - &lt;account number text&gt;", with the
        /// "Konto-Nr." label removed.
        /// </summary>
        private static string getAccName(HtmlNode n)
        {
            string ret = n.SafeSelectSingleNode("td[1]/span[2]").InnerText.Trim() + " - " + n.SafeSelectSingleNode("td[1]/span[@class=\"headLine4\"]").InnerText.Replace("Konto-Nr.", "").Trim();
            // The 30-character cap is applied to the raw text before HtmlDecode, so the decoded
            // name can be shorter than 30.
            if (ret.Length > 30) ret = ret.Substring(0, 30);
            return Utilities.HtmlDecode(ret);
        }

        /// <summary>
        /// Empties the action attribute of form _id_1 in the current DOM. The balance and
        /// account-info paths call it before posting.
        /// </summary>
        private void ClearFormAction()
        {
            currentDoc.SafeSelectSingleNode("//form[@id='_id_1']").SetAttributeValue("action", "");
        }

        /// <summary>
        /// Processes a UmsAbruf Transaction.
        /// </summary>
        /// <param name="bpdSegment">BPD HISPA segment</param>
        /// <param name="executingAccount">account to be processed</param>
        /// <param name="transaction">the session transaction</param>
        protected override void ExecuteDKBUM(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            //HIKPA
            BACSegment hikpaRes = new BACSegment("HIKPA", 2);
            // The account id is echoed from the order segment, not read from the page.
            hikpaRes["Account Id", 1] = transaction.OrderSegment["Account Id", 1];
            // A null code converts to 0 and ends up in the unsupported-period exception. A
            // non-numeric code makes Convert throw a FormatException first.
            int durationOrder = System.Convert.ToInt16((string)transaction.OrderSegment["Duration Option Code", 1]);
            Hashtable durationSel = new Hashtable(3);
            // Codes 1, 2 and 3 map to the site's filter labels for new, last-30-days and
            // last-90-days bookings.
            if (durationOrder > 0 && durationOrder <= 3)
            {
                durationSel.Add(1, "Neu");
                durationSel.Add(2, "letzten30Tage");
                durationSel.Add(3, "letzten90Tage");
            }
            else
            {
                throw new DetailedException("Login", "AccountStatement period not supported.", "Parameter was set to an unsupported value.");
            }

            string option = "";
            // The currency suffix is stripped from the account number to build the radio-button
            // value. For "12345EUR" with code 2 the XPath looks for value
            // '#1-Girokonten_n12345,girokontoBuchungenSuche_filter-iban_n#letzten30Tage'. Replace
            // removes every occurrence of the currency text, not only a trailing one.
            if (executingAccount.AccountNumber.Contains("EUR"))
                option = "//input[@value='#1-Girokonten_n" + executingAccount.AccountNumber.Replace("EUR", "") + ",girokontoBuchungenSuche_filter-iban_n#" + durationSel[durationOrder] + "']";
            else if (executingAccount.AccountNumber.Contains("USD"))
                option = "//input[@value='#1-Girokonten_n" + executingAccount.AccountNumber.Replace("USD", "") + ",girokontoBuchungenSuche_filter-iban_n#" + durationSel[durationOrder] + "']";
            else if (executingAccount.AccountNumber.Contains("SEK"))
                option = "//input[@value='#1-Girokonten_n" + executingAccount.AccountNumber.Replace("SEK", "") + ",girokontoBuchungenSuche_filter-iban_n#" + durationSel[durationOrder] + "']";
            else
                option = "//input[@value='#1-Girokonten_n" + executingAccount.AccountNumber + ",girokontoBuchungenSuche_filter-iban_n#" + durationSel[durationOrder] + "']";

            // If the account radio buttons are missing, the page is refreshed through its
            // "Aktualisieren" link. After that they must exist, or SafeSelectNodes fails.
            HtmlNodeCollection accounts = currentDoc.DocumentNode.SelectNodes("//input[@id='accounts']");
            if (accounts == null)
            {
                currentDoc = Load(currentDoc.SafeSelectSingleNode("//a[@title='Aktualisieren']"));
                accounts = currentDoc.SafeSelectNodes("//input[@id='accounts']");
            }
            HtmlRadioButtonGroup accountIBANs = new HtmlRadioButtonGroup(accounts);
            accountIBANs.SelectRadioButton(currentDoc.SafeSelectSingleNode(option));
            // The search is submitted through the pagination update button, with
            // "next_hbci_report" passed to Post. A 404 response means the account was not found on
            // the site.
            currentDoc = Post(currentDoc.SafeSelectSingleNode("//input[@name='_id_4_paginationSearch' and @value='Aktualisieren']"), "next_hbci_report");
            if (this.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                throw new DetailedException("Scraper", "Account is no longer associated with Contract.");
            }
            loginpage(currentDoc);

            //Get General Transaction Information
            string derror = "";
            HtmlNode bitcode = null;
            decimal? efunds = null;
            // When the balance header is present, the "Saldo" label and colon are stripped before
            // parsing.
            if ((bitcode = currentDoc.DocumentNode.SelectSingleNode("//font[@class=\'contentTextH1']")) != null)
            {
                efunds = Utilities.ParseDecimal(VELSAFEN.Net.Tools.HtmlDecode(bitcode.InnerText.Trim()).Replace("Saldo", "").Replace(":", ""), ref derror);
            }
            else
            {
                bitcode = currentDoc.SafeSelectSingleNode("//font[@class=\'contentTextH1']");
                efunds = Utilities.ParseDecimal(VELSAFEN.Net.Tools.HtmlDecode(bitcode.InnerText).Replace("Kontostand:", ""), ref derror);
            }

            // The string filled by ParseDecimal is written into Account Name and also into the
            // balance currency below.
            hikpaRes["Account Name", 1] = derror;

            HtmlNodeCollection pTable;
            // The booked balance is only filled when a value was parsed; the transaction list is
            // read either way.
            if (efunds.HasValue)
            {
                hikpaRes["Booked Balance", "Value"] = Math.Abs(efunds.Value);
                hikpaRes["Booked Balance", "Sign"] = efunds.Value >= 0 ? "C" : "D";
                hikpaRes["Booked Balance", "Currency"] = derror;
                HtmlNode dateNode = currentDoc.SafeSelectSingleNode("//span[@class='balanceDate']");
                hikpaRes["Booked Balance", "Date"] = Utilities.ParseDate(dateNode.InnerText);
            }

            pTable = currentDoc.SafeSelectNodes("//table[@id='girokontoBuchungenSuche_transaktion-list']/tbody/tr");

            GetTransactionData(hikpaRes, pTable);

            hikpaRes.Verify();
            transaction.ResponseSegments.Add(hikpaRes);
        }

        /// <summary>
        /// Copies each booking row into numbered fields Transactions1, Transactions2, …
        /// </summary>
        private void GetTransactionData(BACSegment hikpaRes, HtmlNodeCollection pTable)
        {
            // Get details of all posted transactions
            int count = 0;
            foreach (HtmlNode row in pTable)
            {
                string amount = Utilities.HtmlDecode(row.SafeSelectSingleNode("td[5]").InnerText).Trim();
                // Empty amount cells and rows containing "Summe" are skipped. count only grows for
                // kept rows, so the field numbers stay gapless.
                if (!string.IsNullOrEmpty(amount) && !amount.Contains("Summe"))
                {
                    ++count;
                    string curr = "";
                    decimal? funds = Utilities.ParseDecimal(amount, ref curr);
                    hikpaRes["Transactions" + count, "Funds"] = Math.Abs(funds.Value);
                    hikpaRes["Transactions" + count, "Sign"] = funds.Value >= 0 ? "C" : "D";

                    // A value date in the form DD.MM.YYYY loses its dots (DDMMYYYY) and is then
                    // reordered to YYYYMMDD for VirtualDate.Parse. Text shorter than eight
                    // characters makes Substring throw.
                    string valutaText = Utilities.HtmlDecode(row.SafeSelectSingleNode("td[3]").InnerText).Trim().Replace(".", "");
                    valutaText = valutaText.Substring(4, 4) + valutaText.Substring(2, 2) + valutaText.Substring(0, 2);
                    VirtualDate valuta = VirtualDate.Parse(valutaText);
                    hikpaRes["Transactions" + count, "ValutaDate"] = valuta.ToString();

                    string procText = Utilities.HtmlDecode(row.SafeSelectSingleNode("td[2]").InnerText).Trim().Replace(".", "");
                    // The processing date is optional: an empty cell or "-" leaves the field
                    // unset.
                    if (!string.IsNullOrEmpty(procText) && procText != "-")
                    {
                        procText = procText.Substring(4, 4) + procText.Substring(2, 2) + procText.Substring(0, 2);
                        VirtualDate procdate = VirtualDate.Parse(procText);
                        hikpaRes["Transactions" + count, "processing Date"] = procdate.ToString();
                    }

                    string freetext = Utilities.HtmlDecode(row.SafeSelectSingleNode("td[4]/div/a").InnerText).Trim();
                    freetext = VELSAFEN.Net.Tools.ConvertStringToHBCI(freetext, true);

                    // The 100-character cap is applied after conversion to the HBCI character set.
                    if (freetext.Length > 100) freetext = freetext.Substring(0, 100);

                    hikpaRes["Transactions" + count, "Freetext"] = freetext;
                }
            }
        }

        /// <summary>
        /// Processes a Saldo Transaction.
        /// </summary>
        /// <param name="bpdSegment">BPD HISAL segment</param>
        /// <param name="executingAccount">account to be processed</param>
        /// <param name="transaction">the session transaction</param>
        protected override void ExecuteDKBKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            BACSegment hikpaRes = new BACSegment("HIKPA", 3);

            // The current page is checked for error markers before any account rows are read.
            loginpage(currentDoc);

            HtmlNodeCollection accounts = currentDoc.SafeSelectNodes("//input[@id='accounts']");
            ClearFormAction();
            // Accounts are numbered from 1, so their fields are named Account1, Account2, … in
            // page order.
            for (int i = 0; i < accounts.Count; ++i)
            {
                GetAccountBalance(hikpaRes, accounts[i], i+1);
            }

            hikpaRes.Verify();
            transaction.ResponseSegments.Add(hikpaRes);
        }

        private string cleanIBAN_BIC(string toBeCleanedBIC)
        {
            // Example: for "12345EUR", [a-zA-Z]* matches empty before the digits, \d* takes
            // "12345", and the suffix takes "EUR", giving "12345EUR". For "DE123EUR" the result is
            // "DE123EUR".
            Match m = m_curr.Match(Utilities.HtmlDecode(toBeCleanedBIC));
            if (!m.Success)
            {
                throw new ProcessingException("No Currency found in BIC");
            }
            // The result is the whole match: prefix, digits and suffix. Both
            // groups can match empty, so Success is true for any input and the exception below
            // never fires.
            return m.Value;
        }

        private void GetAccountBalance(BACSegment hikpaRes, HtmlNode account, int count)
        {
            // The currency is detected by searching the upper-cased first cell, checked in the
            // order EUR, USD, SEK; any other currency throws.
            string curr = Utilities.HtmlDecode(account.SafeSelectSingleNode("td[1]/nobr").InnerText.Trim()).ToUpper();
            if (curr.Contains("EUR"))
                curr = "EUR";
            else if (curr.Contains("USD"))
                curr = "USD";
            else if (curr.Contains("SEK"))
                curr = "SEK";
            else
                throw new ProcessingException("Account is not EUR but " + curr);
            
            hikpaRes["Account" + count, "KIK Currency Code"] = curr;

            string iban = cleanIBAN_BIC(account.SafeSelectSingleNode("td[1]/nobr").InnerText);
            hikpaRes["Account" + count, "Account Id"] = iban;

            // The bank code is taken from one page-wide header with m_accOwner, so every account
            // gets the same value.
            HtmlNode bitcode = currentDoc.SafeSelectSingleNode("//font[@class=\'contentTextH2']");
            hikpaRes["Account" + count, "KIK Bank Code"] = m_accOwner.Match(bitcode.InnerText).Groups[1].Value;

            string accountname = Utilities.HtmlDecode(account.SafeSelectSingleNode("td[2]/span").InnerText.Trim());
            if (accountname.Length > 20) accountname = accountname.Substring(0, 20);
            hikpaRes["Account" + count, "Account Name"] = accountname;

            string curr2 = "";
            string efunds = "";
            decimal? efundsp = null;
            // The literal "&nbsp;" text is removed before HtmlDecode runs.
            efunds = Utilities.HtmlDecode(account.SafeSelectSingleNode("td[3]/nobr").InnerText.Trim().Replace("&nbsp;", ""));
            hikpaRes["Account" + count, "Funds"] = Utilities.ParseDecimal(efunds, ref curr2);
            hikpaRes["Account" + count, "Unit of Currency"] = curr2;

            efunds = Utilities.HtmlDecode(account.SafeSelectSingleNode("td[4]/nobr").InnerText.Trim());
            // A "-" credit limit is stored as 0 and efundsp stays null. curr2 then still holds the
            // currency from the funds cell, and the null comparison further down yields false, so
            // Credit becomes "C".
            if (efunds == @"-")
            {
                hikpaRes["Account" + count, "Credit limit"] = 0;
            }
            else
            {
                // A parsed credit limit overwrites curr2, so the limit currency comes from this
                // cell.
                efundsp = Utilities.ParseDecimal(efunds, ref curr2);
                hikpaRes["Account" + count, "Credit limit"] = Math.Abs(efundsp.Value);
            }

            hikpaRes["Account" + count, "Date of Balance"] = Utilities.ParseDate(currentDoc.SafeSelectSingleNode("//p[@class=\'headLine6\']").InnerText);
            hikpaRes["Account" + count, "Credit limit Currency"] = curr2;
            // The sign is taken from the parsed credit limit, not from the funds.
            hikpaRes["Account" + count, "Credit"] = (efundsp < 0) ? "D" : "C";
            hikpaRes["Account" + count, "Transactions"] = 1;
            hikpaRes["Account" + count, "prepage"] = 1;
        }

        /// <summary>
        /// Processes a Saldo Transaction.
        /// </summary>
        /// <param name="bpdSegment">BPD HISAL segment</param>
        /// <param name="executingAccount">account to be processed</param>
        /// <param name="transaction">the session transaction</param>
        protected override void ExecuteDKBKD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            BACSegment hikpdRes = new BACSegment("HIKPD", 2);

            // A path starting with "//" searches from the document root even when called on a
            // node. So this collects every 'accounts' input on the page, as long as a functionBar3
            // link exists.
            HtmlRadioButtonGroup accountSelection = new
                            HtmlRadioButtonGroup(currentDoc.SafeSelectSingleNode("//div[@class='functionBar3']/a").SafeSelectNodes("//input[@id='accounts']"));
            // Unlike ExecuteDKBUM, the account number is used as given, including any currency
            // text.
            accountSelection.SelectRadioButton(currentDoc.SafeSelectSingleNode("//input[@value='#1-Girokonten_n" + executingAccount.AccountNumber + ",girokontoUebersicht_filter-iban_n']"));
            ClearFormAction();
            HtmlNode form = currentDoc.SafeSelectSingleNode("//form[@id='_id_1']");
            // The form is posted with its action cleared, and "jsessionid" is passed to Post.
            currentDoc = Post(form, "jsessionid");

            loginpage(currentDoc);
            Regex myexp = new Regex(@"\d+");
            HtmlNode tyme = currentDoc.SafeGetElementById("Account_Information");
            string myresult = Utilities.HtmlDecode(tyme.SafeSelectSingleNode("tr[1]").InnerText);
            // The first run of digits anywhere in row 1 becomes the account id, while m_circa
            // below only takes digits at the very start of the same text.
            string id = myexp.Match(myresult).ToString();
            hikpdRes["Account Id", 1] = id;
            hikpdRes["Account Name", 1] = "";
            hikpdRes["Name1", 1] = Utilities.HtmlDecode(tyme.SafeSelectSingleNode("tr[2]").InnerText.Trim());
            hikpdRes["KIK Bank Code", 1] = m_circa.Match(myresult).Groups[1].Value;
            string curr2 = "";
            String efunds = Utilities.HtmlDecode(tyme.SafeSelectSingleNode("tr[3]").InnerText);
            hikpdRes["Funds", "Value"] = Utilities.ParseDecimal(efunds, ref curr2);
            hikpdRes["Funds", "Currency"] = curr2;
            hikpdRes["Transactions", 1] = 1;
            hikpdRes["Balance", "Date"] = Utilities.ParseDate(tyme.SafeSelectSingleNode("tr[4]").InnerText);
            // This call uses the single-argument ParseDecimal. A null result turns into "" through
            // ToString.
            decimal? funds = Utilities.ParseDecimal(tyme.SafeSelectSingleNode("//select[@id='Saldoinlhw']").InnerText.Replace("Saldo", "").Trim());
            hikpdRes["Available Funds", "Amount"] = funds.ToString();
            // The balance is read from the first option element anywhere in the document. The sign
            // is decided on the signed value before Math.Abs.
            funds = Utilities.ParseDecimal(Utilities.HtmlDecode(currentDoc.SafeSelectSingleNode("//option").InnerText), ref curr2);
            hikpdRes["Balance", "Value"] = Math.Abs(funds.Value);
            hikpdRes["Balance", "Currency"] = curr2;
            hikpdRes["Balance", "Sign"] = (funds < 0) ? "D" : "C";
            hikpdRes.Verify();
            transaction.ResponseSegments.Add(hikpdRes);
        }

        /// <summary>
        /// Error check used after navigation. Callers rely on the exceptions it throws; the
        /// returned document is the one passed in.
        /// </summary>
        private static HtmlDocument loginpage(HtmlDocument doc)
        {
            return ReportError(doc, "Login");
        }

        /// <summary>
        /// Checks the markers in a fixed order and throws for the first one found, so a page with
        /// several markers reports only the earliest. If there are no markers, the document is
        /// returned unchanged.
        /// </summary>
        private static HtmlDocument ReportError(HtmlDocument doc, String message)
        {
            HtmlNode errorMessageBlock = doc.DocumentNode.SelectSingleNode("//span[@class='errorClose']");
            // The error span only counts when its HTML contains "hbci_biometrie_txhalt"; other
            // errorClose spans are ignored.
            if (errorMessageBlock != null && errorMessageBlock.InnerHtml.Contains("hbci_biometrie_txhalt"))
                throw new DetailedException("Scraper", errorMessageBlock.InnerText.Trim());

            errorMessageBlock = doc.DocumentNode.SelectSingleNode("//div[@class='contextMessages']");
            if (errorMessageBlock != null)
            {
                // A context message containing "Session is Invalid" becomes an authentication
                // error. Any other context message is passed on as its trimmed text.
                if (errorMessageBlock.InnerText.Contains("Session is Invalid"))
                    throw new DetailedException("Authentication", "Wrong password, or a session is active.");
                else
                    throw new DetailedException("Scraper", errorMessageBlock.InnerText.Trim());
            }

            // The presence of this element marks a function the site does not offer.
            errorMessageBlock = doc.DocumentNode.SelectSingleNode("//div[@id=\'foetsc11\']");
            if (errorMessageBlock != null)
                throw new ProcessingException("Sorry, this function is currently not supported");

            errorMessageBlock = doc.DocumentNode.SelectSingleNode("//div[@class='accountNotFound']");
            if (errorMessageBlock != null)
                throw new DetailedException("Scraper", "Account is no longer associated with Contract.");

            // The text of this element is reported as an order error.
            errorMessageBlock = doc.DocumentNode.SelectSingleNode("//span[@id='_id_sendGvAuftrag']");
            if (errorMessageBlock != null)
            {
                throw new DetailedException("Order", errorMessageBlock.InnerText.Trim());
            }

            return doc;
        }
    }
}
