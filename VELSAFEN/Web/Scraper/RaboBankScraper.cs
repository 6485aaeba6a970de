/*
 * Drives an online banking website through HTML scraping, so that login, the account list,
 * transfers and statement downloads can be answered as banking segments and acknowledgements.
 * Every step loads or posts a page and stores it in lastDoc. The next form, token or error marker
 * is then read from that page, so the methods depend on session order: Login first, then the
 * transaction handlers, then Logout. ScrapeErrorMessage runs after the posts that can fail and
 * turns known error markers into exceptions. All three transfer entry points lead into one private
 * ExecuteHKUEB. Statements arrive as a tab-separated download, which a response handler parses
 * into a SWIFT statement.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using HtmlAgilityPackExtensions;
using HtmlAgilityPack;
using KeyValueException = ErrorDetails.DetailedException;
using GuardedException = Errors.ProcessingException;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Contains support for the online banking system of Rabobank.
    /// </summary>
    public class RaboBankScraper : BACWebScraper
    {
        /// <summary>
        /// Holds the PIN last written into the login form. Login compares it with the stored
        /// credential to decide whether to fill the PIN in silently or ask the user.
        /// </summary>
        private BACSecureString phoneTANInfoText = null;

        //caching to avoid multiple scraping of the same HTML document to improve performance
        private HtmlDocument lastDoc = null;

        /// <summary>
        /// List of BPDs neccessary for this interface
        /// </summary>
        /// <remarks>
        /// Particular BPD segments are required to support corresponding transactions.
        /// </remarks>
        private static BACSegments BPDSegments = new BACSegments();

        /// <summary>
        /// Matches balance text such as "EUR 1.234,56D". Group 2 holds the number with its
        /// separators and group 3 the C or D marker, which ProcessHKKAZAsMT940 uses to set the
        /// sign.
        /// </summary>
        private static Regex postRegex = new Regex("(EUR\\s+)([\\d.,]+)([CD])");

        /// <summary>
        /// Initializes a new instance of the <see cref="RaboBankScraper"/> class.
        /// </summary>
        public RaboBankScraper()
        {
            // The BPD list is static and shared by all instances. Each constructor call passes it
            // by reference to the base class to be filled.
            this.RetrieveBPDs(ref RaboBankScraper.BPDSegments);

            // HtmlNode.ElementsFlags is a static dictionary, so this setting affects every
            // HtmlAgilityPack parse in the process. Removing the key first keeps Dictionary.Add
            // from throwing on a duplicate key when a second instance is constructed.
            HtmlNode.ElementsFlags.Remove("div"); // reduces bug in HtmlWebScraper parser
            HtmlNode.ElementsFlags.Add("div", HtmlElementFlag.CanOverlap);  // reduces bug in HtmlWebScraper parser
        }

        /// <summary>
        /// Gets the timeout (in seconds) of an open scraper session.
        /// </summary>
        /// <value>The session timeout.</value>
        public override int SessionTimeout
        {
            // Ten minutes, expressed in seconds as the property requires.
            get { return 10 * 60; }
        }

        /// <summary>
        /// Scrape all error messages from the HTML document and throw exceptions
        /// </summary>
        private void ScrapeErrorMessage()
        {
            //------------------------------------------------------------------
            // first check on error messages
            //------------------------------------------------------------------
            if (this.lastDoc.DocumentNode.SelectSingleNode("//div[@id='statuszone']") != null)
            {
                // The checks run in a fixed order and the first marker found throws. A page with a
                // status zone is therefore reported as a wrong PIN/TAN even if later markers are
                // also present.
                throw new KeyValueException(BACExceptionBase.ErrorCode.WRONG_PINTAN
                    , "Der eingegebene Nutzungscode und/oder die Geheimzahl (PIN) existiert nicht im Online-Banking."
                    );
            }
            // These body ids mark maintenance and outage pages. Both surface as NOT_IMPLEMENTED,
            // so the caller stops instead of parsing an unexpected page.
            if (this.lastDoc.DocumentNode.SelectSingleNode("//body[@id='onlineinquiry']") != null)
            {
                //Banking-System wird aktualisiert
                throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED
                    , "BankingSystem wird aktualisiert");
            }
            if (this.lastDoc.DocumentNode.SelectSingleNode("//body[@id='systemupdate']") != null)
            {
                //Ausfallmeldung
                throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED
                    , "Ausfallmeldung");
            }
            //Please do not close the tag. coz there might be another span id="errormessage" in this page
            //after logon
            HtmlNode errormsg = this.lastDoc.DocumentNode.SelectSingleNode("//span[@id='errormessage']");
            // The span's own text becomes the exception message, so the bank's wording reaches the
            // user unchanged.
            if (errormsg != null)
            {
                throw new KeyValueException(BACException.ErrorCode.WRONG_PINTAN, errormsg.InnerText);
            }
            // An input whose value contains Anmelden means the login form is still displayed after
            // the post, which is taken as rejected credentials.
            if (this.lastDoc.DocumentNode.SelectSingleNode("//input[contains(@value,'Anmelden')]") != null)
            {
                //Der eingegebene Name und/oder die PIN ist ungültig im Online Banking
                throw new KeyValueException(BACExceptionBase.ErrorCode.WRONG_PINTAN,
                    "Der eingegebene Name und/oder die PIN ist ungültig im Online Banking");
            }

            // Only the first paragraph with exactly the class fehlermeldung is examined, and its
            // text is matched against the known messages in turn.
            HtmlNode errormsgs = this.lastDoc.DocumentNode.SelectSingleNode("//p[@class='fehlermeldung']");
            if (errormsgs != null)
            {
                // A pending unlock is reported as the institute being temporarily unavailable, not
                // as a wrong PIN.
                if (errormsgs.InnerText.Contains("Ihre Zugangssperre ist in Kuerze freigeschaltet."))
                {
                    throw new KeyValueException(BACException.ErrorCode.INSTITUTE_TEMPORARILY_UNAVAILABLE,
                        "Ihre Zugangssperre ist in Kuerze freigeschaltet");
                }
                // The match uses a prefix of the message, so any continuation of the sentence
                // still maps to WRONG_PINTAN.
                if (errormsgs.InnerText.Contains("Der eingegebene Nutzungscode und/oder die Geheimzahl (PIN) "))
                {
                    throw new KeyValueException(BACExceptionBase.ErrorCode.WRONG_PINTAN,
                    "Der eingegebene Nutzungscode und/oder die Geheimzahl (PIN) existiert nicht im Online-Banking.");
                }

                if (errormsgs.GetAttributeValue("class", "").Contains("meldung-entsperren"))
                {
                    throw new KeyValueException(BACException.ErrorCode.USER_LOCKED,
                        Utilities.HtmlDecode(errormsgs.InnerText));
                }
            }
        }


        /// <summary>
        /// Server-side user identification by ID, credentials like a PIN
        /// </summary>
        /// <param name="message">The <see cref="BACMessage"/> message.</param>
        protected override void Login(BACMessage message)
        {
            // Login always starts from the fixed login page and replaces whatever page an earlier
            // session left in lastDoc.
            this.lastDoc = Load("https://www.rabo-direkt.de/rabo_login.jsp");

            // Checked before the form is filled, so maintenance or outage pages stop the login
            // early.
            ScrapeErrorMessage();

            // The user id is written into the input's value attribute, which the later Post
            // submits.
            HtmlNode nodeUID = this.lastDoc.SafeSelectSingleNode("//input[@name = 'INHALT_NUTZERKENNUNG']");
            nodeUID.SetAttributeValue("Value", this.contact.UserID);
            HtmlNode nodePIN = this.lastDoc.SafeSelectSingleNode("//input[@name = 'INHALT_PIN']");

            // The cast expects a PIN/TAN security object. Its PIN may be empty, and then the user
            // is prompted.
            var physCredentials = this.security as IBACSecurityPinTAN;
            bool allowPINRequest = true;

            // The stored PIN is filled in without asking only when it differs from the PIN
            // recorded by the previous login of this instance. Example: the first login with a
            // stored PIN fills it silently and records it. A second login with the same PIN leaves
            // allowPINRequest true and prompts the user, so the same stored PIN is never submitted
            // twice in a row without the user entering it.
            if ((physCredentials.Pin != null) && (physCredentials.Pin.Length > 0))
            {
                if (this.phoneTANInfoText == null ||
                    this.phoneTANInfoText.GetPlainString() != physCredentials.Pin.GetPlainString())
                {
                    this.phoneTANInfoText = physCredentials.Pin;
                    nodePIN.SetAttributeValue("Value", physCredentials.Pin.GetPlainString());
                    allowPINRequest = false;
                }
            }
            // The prompt shows a dialog, so it is run through RunInMainThread. The parent handle
            // is zero when no dialog is attached.
            if (allowPINRequest)
            {
                /* Pin is not available */
                BACSecurityField fieldPin = new BACSecurityField(
                    nodePIN.Id, "PIN", BACResourceHelpers.GetString("PIN-TAN_ID_NUMMER"),
                    8, 8);
                List<BACSecurityField> aFields = new List<BACSecurityField>();
                aFields.Add(fieldPin);
                BACBanking.DialogDataProvider.RunInMainThread(new BACDialogDataProvider.Action(delegate()
                {
                    // Cancelling the dialog throws USER_LOCKED inside the delegate.
                    if (BACDialogResults.Cancel ==
                        BACBanking.DialogDataProvider.QuerySecurityQuestion(this.Dialog == null ? IntPtr.Zero : this.Dialog.ParentHandle, this.contact, aFields))
                    {
                        throw new KeyValueException(BACException.ErrorCode.USER_LOCKED, "Eingabe der PIN abgebrochen");
                    }
                }), new object[0]);
                // The entered value is stored both in the credentials and in phoneTANInfoText. The
                // next Login therefore sees it as already used and prompts again if it has not
                // changed.
                if (fieldPin.Value != null)
                {
                    this.phoneTANInfoText = physCredentials.Pin = fieldPin.Value;
                    nodePIN.SetAttributeValue("Value", fieldPin.Value.GetPlainString());
                }
            }

            // Posts the login form by its submit button. The resulting page becomes the base for
            // all later steps and is checked for error markers.
            this.lastDoc = Post(this.lastDoc, "gehen_button");

            ScrapeErrorMessage();
        }

        /// <summary>
        /// Read the transaction accounts list from the user's bank
        /// </summary>
        /// <returns></returns>
        private List<BACSegment> ScrapeAccounts()
        {
            // Collects two segments per account row, an account description and its balance. It
            // walks every entry of the account selector, one page per entry.
            List<BACSegment> accounts = new List<BACSegment>();

            // Counts the selector entries already read. The page present after login counts as
            // entry 1, and the loop then posts entries 2, 3 and so on. With three options it reads
            // the first page, selects 2, selects 3, and then stops because 3 is not below 3.
            int optionIndex = 1;

            while (true)
            {
                // The selector's text, with newlines and spaces removed and cut to 27 characters,
                // becomes the sub-account field of every account row on this page.
                string currentID = Utilities.HtmlDecode(lastDoc.SafeSelectSingleNode("//*[@id='kontoselect']").InnerText);
                currentID = currentID.Replace("\n", "");
                currentID = currentID.Replace(" ", "");
                if (currentID.Length > 27)
                    currentID = currentID.Substring(0, 27); //[0-27] [an..27]

                HtmlNodeCollection nodes = lastDoc.SafeSelectNodes("//div[@class='row detail accountrow']");
                // iPos and jPos count the regular and the replacement balance fields separately.
                // The money and saldo lookups below start with //, which in XPath searches the
                // whole document even when called on a row. So these counters, not the row, decide
                // which field is read.
                int iPos = 0;
                int jPos = 0;
                foreach (HtmlNode node in nodes)
                {
                    BACSegment account = new BACSegment("DKKKU2", 6);
                    // Spaces are removed from the number text. A value starting with BIC: is also
                    // stored in the BIC slot. Values longer than 10 characters keep only their
                    // last 10, so a 22-character entry keeps characters 13 to 22.
                    string banoDecoded = node.SafeSelectSingleNode(".//div[contains(@id,'numberNode')]").InnerText.Trim();
                    banoDecoded = banoDecoded.Replace(" ", "");
                    if (banoDecoded.StartsWith("BIC:"))
                        account[1, 3] = banoDecoded;
                    if (banoDecoded.Length > 10)
                    {
                        banoDecoded = banoDecoded.Substring(banoDecoded.Length - 10); //[0-9] [n..10]
                        account[2, 1] = banoDecoded;
                    }
                    else
                        account[2, 1] = banoDecoded;
                    // Name of the account[0-27] [an27]
                    string customerProductName = Utilities.HtmlDecode(node.SafeSelectSingleNode(".//div[@class='column partner overview']").InnerText.Trim()).Replace('\u0080'.ToString(), "");
                    // Product names longer than 27 characters are truncated to fit the account
                    // name field.
                    if (customerProductName.Length > 27)
                        customerProductName = customerProductName.Substring(0, 27);
                    account[1, 1] = customerProductName;
                    account[2, 2] = currentID;
                    account[2, 4] = "280"; //country code for germany
                    // The bank code and the user id come from the contact, not from the page.
                    account[2, 5] = this.contact.BankCode;
                    account[3, 1] = this.contact.UserID;
                    account[4, 1] = "EUR";

                    // append all UPD to this segment
                    Utilities.AppendTransactionsToUpd(account, new string[] { "DKHKD", "DUHKD", "DIHKD", "DSHKD", "DVHKD", "DAHKD" });

                    // The account segment is added before its balance segment, so the list
                    // alternates account, balance, account, balance.
                    accounts.Add(account);

                    // The balance segment reuses the shortened account number and the product name
                    // computed for the account segment.
                    BACSegment balance = new BACSegment("Kontoumsatzinformation", 7);
                    balance[1, 2] = banoDecoded;
                    balance[1, 3] = "280";
                    balance[1, 5] = this.contact.BankCode;
                    balance[1, 1] = customerProductName;
                    bool isSummenfeldErsatz = false;
                    //SummenfeldA
                    HtmlNode result = node.SelectSingleNode("//div[contains(@id,'moneyField" + iPos + "')]");
                    // When no moneyField with the current regular index exists, the row is treated
                    // as using replacement fields. The replacement counter is then used for both
                    // the amount and the saldo.
                    if (result == null)
                    {
                        result = node.SafeSelectSingleNode("//div[contains(@id,'moneyField" + jPos + "')]");
                        isSummenfeldErsatz = true;
                    }
                    string currency = "";
                    // currency is passed by reference into both parses, and its final value is
                    // written to the balance segment.
                    decimal? nAmountA = Utilities.ParseDecimal(result.InnerText, ref currency);

                    if (!nAmountA.HasValue)
                        throw new GuardedException("value SummenfeldA expected.");

                    balance[2, 2] = nAmountA;
                    balance[2, 3] = currency;
                    //SaldoOrPosten
                    HtmlNode saldoNode;
                    // Only the counter of the field family actually read is advanced, which keeps
                    // the regular and replacement indices independent.
                    if (isSummenfeldErsatz)
                    {
                        saldoNode = node.SafeSelectSingleNode("//div[contains(@id,'saldoErsatzField" + jPos + "')]");
                        jPos++;
                    }
                    else
                    {
                        saldoNode = node.SafeSelectSingleNode("//div[contains(@id,'saldoField" + iPos + "')]");
                        iPos++;
                    }
                    decimal? nAmountB = Utilities.ParseDecimal(saldoNode.InnerText, ref currency);

                    if (!nAmountB.HasValue)
                        throw new GuardedException("value SummenfeldB expected.");

                    // The sign becomes the C/D marker and the amount is stored unsigned. A saldo
                    // of -12.50 is written as D with 12.50, and zero counts as C.
                    if (nAmountB.Value < 0)
                        balance["E0005", 1] = "D";
                    else
                        balance["E0005", 1] = "C";

                    balance[4, 1] = currency;
                    balance["E0005", 2] = Math.Abs(nAmountB.Value);
                    balance["E0005", 3] = balance[4, 1];
                    //Datum
                    balance["E0005", 4] = DateTime.Now;
                    // The balance is verified here, and ProcessHKVVB verifies every returned
                    // segment again.
                    balance.Verify();
                    accounts.Add(balance);
                }
                // Stops when the page has no account selector or every option has been visited.
                HtmlSelectBox optionsBox = new HtmlSelectBox(lastDoc.GetElementbyId("kontoselect"));
                if (optionsBox.Node == null || optionIndex>= optionsBox.OptionsCount())
                {
                    break;
                }

                // Selecting the next option and posting the selected option node switches the page
                // to that account. Two further posts open the account detail view, so the next
                // iteration finds the account rows again.
                optionsBox.SelectOption(++optionIndex);
                lastDoc = Post(optionsBox.Node.SafeSelectSingleNode("//option[@selected='selected']"), (HtmlNode)null); 
                HtmlNode node1 = (lastDoc.SafeSelectSingleNode("//div[@class='account detail1 withbalance']"));
                HtmlNode node2 = (node1.SafeSelectSingleNode("//div[@class='column title']"));
                lastDoc = Post(node1, node2);
            }

            return accounts;
        }

        /// <summary>
        /// Scrapes the HKVVB.
        /// </summary>
        /// <param name="transHKVVB">The trans HKVVB.</param>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            // The HIUPA segment comes first, followed by the scraped account and balance segments
            // in the order ScrapeAccounts produced them.
            transHKVVB.ResponseSegments.Add(BACWebScraper.AssembleHIUPA(this.contact));

            foreach (BACSegment account in ScrapeAccounts())
            {
                // Verify is called on each segment before it is added to the response.
                account.Verify();
                transHKVVB.ResponseSegments.Add(account);
            }
            // done
            transHKVVB.Acknowledgement = BACWebScraper.Acknowledgement(BACException.ErrorCode.SEE_SEGMENT_RESULT, VELSAFEN.Net.GosStrings.BPD_OK, "Rückmeldungscode");
        }

        /// <summary>
        /// Logout form the Server
        /// </summary>
        /// <param name="obj">Default = null</param>
        protected override void Logout(object obj)
        {
            // Follows the logout link of the current page, so lastDoc must hold a page from the
            // logged-in session.
            this.lastDoc = Load(this.lastDoc.SafeSelectSingleNode("//a[@class='logout']"));
        }

        /// <summary>
        /// Executes a transfer (HKUEB).
        /// </summary>
        /// <param name="bpdSegment">Reference to the belonging BPD</param>
        /// <param name="executingAccount">Account used for executing the transaction</param>
        /// <param name="transaction">The transaction.</param>
        protected override void ExecuteHKUEB(BACSegment bpdSegment, Net.BACAccount executingAccount, BACTransaction transaction)
        {
            // The amount is read from the order segment as a decimal and formatted with the
            // current culture. The SEPA paths format it with the German culture instead.
            string strOrderAmount = ((Decimal)transaction.OrderSegment["Sonstige", 1]).ToString();
            string toAccount = (string)transaction.OrderSegment["Konto", 1];
            string toBankCode = (string)transaction.OrderSegment["Konto", 2];
            string purpose = (string)transaction.OrderSegment["TextSchluessel", 2];

            // Only euro orders are accepted. Any other currency throws before any page is loaded.
            if ((string)transaction.OrderSegment["Sonstige", 2] != "EUR")
                throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED, "Fremdwährung nicht unterstützt.");

            // A null execution date makes the shared transfer path choose immediate execution.
            this.ExecuteHKUEB(executingAccount, transaction, strOrderAmount, toAccount, toBankCode, purpose, null);
        }

        /// <summary>
        /// Scrapes the HKCCS.
        /// </summary>
        /// <param name="bpdSegment">The BPD segment.</param>
        /// <param name="executingAccount">The executing account.</param>
        /// <param name="transaction">The transaction.</param>
        /// <param name="sepaMessage">The sepa message.</param>
        protected override void ExecuteHKCCS(BACSegment bpdSegment, Net.BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage)
        {
            // Only the first order of the SEPA message is executed. IBAN and BIC take the place of
            // account number and bank code.
            BACSepaOrder order = sepaMessage.Orders[0];
            // The amount is written in German format. ConvertStringParameter only appends
            // digits, so "10" becomes "10.00", "10,5" becomes "10,50", and "10,50" stays the same.
            string strOrderAmount = ConvertStringParameter(Convert.ToString(order.Amount, CultureInfo.GetCultureInfo("de-DE")));
            string toAccount = order.ToAccount.IBAN;
            string toBankCode =  order.ToAccount.BIC;
            string purpose = order.Purpose;
            if (order.CurrencyCode != "EUR")
                throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED, "Fremdwährung nicht unterstützt.");

            this.ExecuteHKUEB(executingAccount, transaction, strOrderAmount, toAccount, toBankCode, purpose, null);
        }

        /// <summary>
        /// Scrapes the HKCSE.
        /// </summary>
        /// <param name="bpdSegment">The BPD segment.</param>
        /// <param name="executingAccount">The executing account.</param>
        /// <param name="transaction">The transaction.</param>
        /// <param name="sepaMessage">The sepa message.</param>
        protected override void ExecuteHKCSE(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage)
        {
            // Same as ExecuteHKCCS, except that the message's execution date is passed on, which
            // selects the dated execution option.
            BACSepaOrder order = sepaMessage.Orders[0];
            string strOrderAmount  = ConvertStringParameter(Convert.ToString(order.Amount, CultureInfo.GetCultureInfo("de-DE")));
            string toAccount = order.ToAccount.IBAN;
            string toBankCode  = order.ToAccount.BIC;
            string purpose = order.Purpose;
            DateTime executionDate = sepaMessage.ExecutionDate;
            if (order.CurrencyCode != "EUR")
                throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED, "Fremdwährung nicht unterstützt.");

            this.ExecuteHKUEB(executingAccount, transaction, strOrderAmount, toAccount, toBankCode, purpose, executionDate);
        }

        /// <summary>
        /// Executes a single transfer too instead of HKUEB levels
        /// </summary>
        /// <param name="executingAccount">Executing bank account</param>
        /// <param name="transaction">The transaction.</param>
        /// <param name="strOrderAmount">Order amount</param>
        /// <param name="toAccount">To account no</param>
        /// <param name="toBankCode">To bank code</param>
        /// <param name="purpose">Purpose</param>
        /// <param name="executionDate">Execution date</param>
        private void ExecuteHKUEB(BACAccount executingAccount, BACTransaction transaction, String strOrderAmount, String toAccount, String toBankCode, String purpose, DateTime? executionDate)
        {
            // Loading the banking page refreshes lastDoc, so that Var5 and the security tokens
            // below are read from a current page.
            this.lastDoc = Load("https://meine.rabo-direkt.de/banking.jsp?sec_token_value=" + GetNewSecToken());
            // Var5 is read once here. It is used in the account list URL with its hyphens removed,
            // and as dCode in the first form.
            string bicVar5 = Var5;
            string iban = null;

            // The request handler captures this token and sends it as a header, together with
            // AJAX-style headers, on the account list request.
            string secTokenValue = GetNewSecToken();
            HtmlWeb.PreRequestHandler _prerequest = delegate(BACHttpWebRequest request)
            {
                request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                request.Headers["X-Requested-With"] = "XMLHttpRequest";
                request.Headers["sec_token_value"] = secTokenValue;
                return true;
            };

            try
            {
                // The handler is attached only for the account list load and detached in finally,
                // so later posts go out without these headers.
                this.PreRequest += _prerequest;
                foreach (HtmlNode item in
                    Load("https://meine.rabo-direkt.de/meine_zahlungen_ausbuchung.jsp?knoten=eingabeRc&token=" + bicVar5.Replace("-", "")).SafeSelectNodes("//div[@style='padding:1px;']"))
                {
                    // The first entry labelled Konto yields a composed text line, which is later
                    // placed into the step URL.
                    iban = FindBICInKontoDropDown(item);
                    if (iban != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while reading the account list is only traced. The transfer continues
                // with the fallback value below.
                if (this.Ticket != null)
                    this.Ticket.Trace(BACMonitorTraceLevel.AllTraces,
                        "Ermittlung des eigenen Kontos fehlgeschlagen", ex);
            }
            finally
            {
                this.PreRequest -= _prerequest;
            }

            if (iban == null)
            {
                //Gruppen Konto nicht gefunden
                // hardcode group account.
                iban = "Gruppenkonto";
            }


            // The relative query combines the found text, the executing account's position within
            // the contact (-1 if absent) and a fixed action.
            string url = "?" + iban + "&riCreationId=" + StepId(executingAccount) + "&aktion=dWaehlung";

            // A fresh token is read from lastDoc for the form post, and the same value is appended
            // to the target URL.
            secTokenValue = GetNewSecToken();

            // The first step is posted from an explicit field list in the page's encoding, so only
            // these fields are sent.
            HtmlWebScraper.UrlEncodedFormFields postData = new HtmlWebScraper.UrlEncodedFormFields(this.lastDoc.Encoding);
            postData.Add(new HtmlWebScraper.FormField("formSTEP1", "formSTEP1"));
            postData.Add(new HtmlWebScraper.FormField("knoten", "maskeEU"));
            postData.Add(new HtmlWebScraper.FormField("selectedKonto", ""));
            postData.Add(new HtmlWebScraper.FormField("tCode", BankCode()));
            postData.Add(new HtmlWebScraper.FormField("sec_token_value", secTokenValue));
            postData.Add(new HtmlWebScraper.FormField("dCode", bicVar5));
            postData.Add(new HtmlWebScraper.FormField("url", url));
            // The action of formKONTOAUSWAHL is resolved against the last response address to give
            // the absolute target of the first step.
            this.lastDoc = Post(postData,
                                new Uri(this.LastResponseUri,
                                        HtmlWebScraper.SafeGetElementById(this.lastDoc, "formKONTOAUSWAHL").GetAttributeValue(
                                            "action", null)).AbsoluteUri + "&sec_token_value=" + secTokenValue);

            HtmlRadioButtonGroup transactTypeOption = new HtmlRadioButtonGroup(lastDoc.SafeSelectNodes("//div[@class='radio-button-group remote-bank-select']/div"));
            HtmlSelectBox accountAsBankAccount = new HtmlSelectBox(lastDoc.SafeGetElementById("UeberweisungDetailsBic_dropdown"));
            // isHCT records whether the recipient account is found in the dropdown. Only then is
            // the dropdown value, bank code followed by account, posted.
            bool isHCT = false;

            var formFields = new HtmlWebScraper.UrlEncodedFormFields(lastDoc.Encoding);

            if (accountAsBankAccount.SelectOptionByText(toAccount))
            {
                isHCT = true;
                formFields.Add(new HtmlWebScraper.FormField("UeberweisungDetailsBic_dropdown", toBankCode + toAccount));
            }
            // Otherwise the radio button labelled for beguenstigtebank_Nein is selected and the
            // detail title is compared with the recipient. With spaces removed, characters 13 to
            // 22 must contain the account and characters 5 to 12 must equal the bank code. Failing
            // that, the whole title must equal the account, or the transfer is rejected. The title
            // needs at least 22 characters for the Substring calls.
            if (!isHCT)
            {
                transactTypeOption.SelectRadioButton(lastDoc.SafeSelectSingleNode("//label[contains(@for,'beguenstigtebank_Nein')]"));

                string radioDetailText = lastDoc.SafeGetElementById("UeberweisungDetailsBic_div_title").InnerText;
                radioDetailText = radioDetailText.Replace(" ", "");
                string lastTenRadio = radioDetailText.Substring(12, 10);
                string fourDigitRadio = radioDetailText.Substring(4, 8);
                if (!lastTenRadio.Contains(toAccount) ||
                    !fourDigitRadio.Equals(toBankCode))
                {
                    if(!radioDetailText.Equals(toAccount))
                        throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED, "Der Kontonummer ist aktuell nicht als Überweisungskonto hinterlegt");
                }
            }

            HtmlRadioButtonGroup executionDateGroup = new HtmlRadioButtonGroup(lastDoc.SafeSelectNodes("//div[@class='radio-button-group execution-date-select']/div"));
            // With no execution date the immediate option is selected, and with a date the
            // single-date option. The chosen button's value is posted as ausfuehrungsdatum.
            if (executionDate == null)
            {
                executionDateGroup.SelectRadioButton(
                    lastDoc.SafeSelectSingleNode("//div[contains(@for,'ausfuehrungsdatum_Sofort')]"));
            }
            else
            {
                executionDateGroup.SelectRadioButton(
                    lastDoc.SafeSelectSingleNode("//div[contains(@for,'ausfuehrungsdatum_EinmalsAm')]"));
            }

            // Amount and purpose are written into the page and also added to formFields, because
            // the post sends formFields and not the page's form.
            lastDoc.SafeGetElementById("UeberweisungDetailsBetrag").SetAttributeValue("Value", strOrderAmount);
            lastDoc.SafeGetElementById("UeberweisungDetailsVerwendungszweck").SetAttributeValue("Value", purpose);

            // formSTEP3 names the step form being submitted.
            formFields.Add(new HtmlWebScraper.FormField("formSTEP3", "formSTEP3"));
            // The posted account value comes from whichever transfer-type radio button is selected
            // at this point.
            formFields.Add(new HtmlWebScraper.FormField("UeberweisungDetailsKonto_dropdown", transactTypeOption
                                                                                                 .GetSelectedNode()
                                                                                                 .GetAttributeValue
                                                                                                 ("Value", null)));
            formFields.Add(new HtmlWebScraper.FormField("UeberweisungDetailsBetrag", strOrderAmount));
            formFields.Add(new HtmlWebScraper.FormField("ausfuehrungsdatum", executionDateGroup
                                                                            .GetSelectedNode()
                                                                            .GetAttributeValue
                                                                            ("Value", null)));
            // The date field is empty for immediate execution. Otherwise it holds the unpadded
            // day.month.year text.
            formFields.Add(new HtmlWebScraper.FormField("ausfuehrungsdatum_dropdown",
                                                        executionDate == null ? "" : GetDateAsGermanFormattedText((DateTime)executionDate)
                ));
            formFields.Add(new HtmlWebScraper.FormField("UeberweisungDetailsVerwendungszweck", purpose));
            formFields.Add(new HtmlWebScraper.FormField("gehen_button",
                                                        lastDoc.SafeGetElementById(
                                                            "gehen_button").GetAttributeValue("Value", null)));
            formFields.Add(new HtmlWebScraper.FormField("tCode", BankCode()));
            // The token and dCode are read anew from lastDoc, which at this point holds the page
            // returned by the first post.
            formFields.Add(new HtmlWebScraper.FormField("sec_token_value", GetNewSecToken()));
            formFields.Add(new HtmlWebScraper.FormField("dCode", Var5));

            this.lastDoc =
                Post(formFields,
                     new Uri(this.LastResponseUri,
                             lastDoc.SafeGetElementById("formSTEP3").GetAttributeValue("action", null)).
                         AbsoluteUri);
            // Errors reported on the entry page stop the transfer before a TAN is requested.
            ScrapeErrorMessage();

            // The TAN label node supplies the field id. The challenge text shown to the user is
            // the method group's text with Nummer: removed.
            HtmlNode nodeTAN = this.lastDoc.SafeSelectSingleNode("//label[contains(@for,'srTANZIFF_1')]");
            BACSecurityField fieldTAN =
                new BACSecurityField(nodeTAN.Id, "TAN",
                                     this.lastDoc.SafeSelectSingleNode("//div[contains(@class,'radio-button-group srChallengeSCMethod-select')]").InnerText.Replace("Nummer:",""),
                                     8, 8);
            List<BACSecurityField> aFields = new List<BACSecurityField>();
            aFields.Add(fieldTAN);

            BACBanking.DialogDataProvider.RunInMainThread(new BACDialogDataProvider.Action(delegate()
            {
                if (BACDialogResults.Cancel ==
                    BACBanking.DialogDataProvider.QuerySecurityQuestion(this.Dialog == null ? IntPtr.Zero : this.Dialog.ParentHandle, this.contact, aFields))
                {
                    throw new KeyValueException(BACException.ErrorCode.USER_LOCKED, "Eingabe der TAN abgebrochen");
                }
            }), new object[0]);
            // The entered TAN is written into the page and also sent as srTANZIFF0 in the explicit
            // form.
            nodeTAN.SetAttributeValue("Value", fieldTAN.Value.GetPlainString());

            HtmlWebScraper.UrlEncodedFormFields formData = new HtmlWebScraper.UrlEncodedFormFields(this.lastDoc.Encoding);

            formData.Add(new HtmlWebScraper.FormField("formSTEP3", "formSTEP3"));
            formData.Add(new HtmlWebScraper.FormField("srTANZIFF0", fieldTAN.Value.GetPlainString()));

            // those which will be submitted exactly as found in the HTML source!
            formData.Add(new HtmlWebScraper.FormField("gehen.quittieren", HtmlWebScraper.SafeGetElementById(this.lastDoc, "gehen.quittieren").GetAttributeValue("Value", null)));
            formData.Add(new HtmlWebScraper.FormField("tCode", BankCode()));
            // A fresh token and dCode are read from the TAN page now held in lastDoc.
            formData.Add(new HtmlWebScraper.FormField("sec_token_value", GetNewSecToken()));
            formData.Add(new HtmlWebScraper.FormField("dCode", Var5));

            this.lastDoc = Post(formData,
                                new Uri(this.LastResponseUri,
                                        HtmlWebScraper.SafeGetElementById(this.lastDoc, "formSTEP3").GetAttributeValue(
                                            "action", null)).AbsoluteUri);

            ScrapeErrorMessage();

            // Success is recognised only by this exact heading text. Any other heading throws.
            if (this.lastDoc.DocumentNode.SelectSingleNode("//div[@class='success']/h1").InnerText.Equals("Zahlung erfolgreich ausgeführt"))
            {
                transaction.Acknowledgement = BACWebScraper.Acknowledgement(BACException.ErrorCode.SEE_SEGMENT_RESULT, VELSAFEN.Net.GosStrings.BPD_OK, GosStrings.RESULTCODES);
            }
            else
            {
                throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED, "Überweisung konnte nicht ausgeführt werden"); //place an exception as the transaction processing has failed here..
            }
        }

        /// <summary>
        /// Scrapes the HKKAZ.
        /// </summary>
        /// <param name="bpdSegment">The BPD segment.</param>
        /// <param name="executingAccount">The executing account.</param>
        /// <param name="transaction">The transaction.</param>
        /// <param name="fAllAccounts">if set to <c>true</c> [f all accounts].</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        protected override void ExecuteHKKAZ(BACSegment bpdSegment, BACAccount executingAccount,
          BACTransaction transaction, bool fAllAccounts, DateTime startDate, DateTime endDate)
        {
            // Statement retrieval starts on the banking page with a fresh token and walks the
            // account selector until the executing account is found.
            string url = "https://meine.rabo-direkt.de/banking.jsp?sec_token_value=" + GetNewSecToken();
            
            int optionIndex = 1;
            this.lastDoc = Load(url);
            HtmlNode accountSelectOption = null;
            HtmlSelectBox accountSelectBox = null;

            while(true)
            {
                accountSelectBox =
                    new HtmlSelectBox(HtmlWebScraper.SafeGetElementById(this.lastDoc, "kontoselect"));   
                accountSelectOption = null;

                //here, we are selecting the account from the LHS on the webpage and navigate to the required account

                foreach (HtmlNode tmp in accountSelectBox.GetOptions())
                {
                    if (accountSelectBox.SelectOptionByText(executingAccount.AccountNumber))
                    {
                        accountSelectOption = tmp;
                        break;
                    }
                }
                HtmlSelectBox optionsBox = new HtmlSelectBox(lastDoc.GetElementbyId("kontoselect"));
                // The loop ends when the account was found, the page has no selector, or all
                // options were tried. As in ScrapeAccounts, it posts options 2, 3 and so on.
                if (accountSelectOption != null || optionsBox.Node == null  || optionIndex >= optionsBox.OptionsCount())
                {
                    break;
                }
                optionsBox.SelectOption(++optionIndex);
                lastDoc = Post(optionsBox.Node.SafeSelectSingleNode("//option[@selected='selected']"), (HtmlNode)null);
            }

            // If the account was not found or cannot be selected, the method throws with State 1
            // before the period form is touched.
            if (accountSelectOption == null || accountSelectBox == null ||  !accountSelectBox.SelectOption(accountSelectOption))
            {
                throw new KeyValueException(BACException.ErrorCode.USER_LOCKED, "State 1",
                   "not retrieving any bank statement");
            }

            // Both the period selector and the period radio are set to ZRVON and marked checked,
            // and the selection form is then posted through gehen_button.
            this.lastDoc.SafeGetElementById("selectedZeitraum").SetAttributeValue("Value", "ZRVON");
            this.lastDoc.SafeGetElementById("selectedZeitraum").SetAttributeValue("checked", "checked");
            this.lastDoc.SafeGetElementById("zeitraum").SetAttributeValue("Value", "ZRVON");
            this.lastDoc.SafeGetElementById("zeitraum").SetAttributeValue("checked", "checked");
            this.lastDoc = Post(this.lastDoc.SafeGetElementById("zeitraumAuswahl"), this.lastDoc.SafeGetElementById("gehen_button"));

            // The data-node attribute holds an HTML-encoded relative address. It is decoded, given
            // a fresh token and resolved against the last response to open the statement form.
            HtmlNode dnNode = lastDoc.SafeSelectSingleNode("//*[@id='verfuegungauswahl']/div/@data-node");
            this.lastDoc = Load(new Uri(this.LastResponseUri, VELSAFEN.Net.Tools.HtmlDecode(dnNode.GetAttributeValue("value", null)) + "&sec_token_value=" + GetNewSecToken()).AbsoluteUri);
            accountSelectBox = new HtmlSelectBox(HtmlWebScraper.SafeGetElementById(this.lastDoc, "kontoselect"));

            // On the statement form the option value is the bank code followed by the account
            // number.
            if (!accountSelectBox.SelectOption(executingAccount.BankCode + executingAccount.AccountNumber))
            {
                throw new KeyValueException(BACException.ErrorCode.USER_LOCKED, "State 1",
                      "not retrieving any bank statement");
            }


            // DateTime.MinValue means no bound was given, and the field keeps the page's value.
            // Otherwise the date is written as dd.MM.yyyy.
            if (startDate != DateTime.MinValue)
            {
                HtmlWebScraper.SafeGetElementById(this.lastDoc, "umsaetzeAb").SetAttributeValue("Value", startDate.ToString("dd.MM.yyyy"));
            }
            if (endDate != DateTime.MinValue)
            {
                HtmlWebScraper.SafeGetElementById(this.lastDoc, "umsaetzeBis").SetAttributeValue("Value", endDate.ToString("dd.MM.yyyy"));
            }

            this.lastDoc = Post(HtmlWebScraper.SafeGetElementById(this.lastDoc, "formCONTENT"), HtmlWebScraper.SafeGetElementById(this.lastDoc, "gehen_button"));

            // The post leaves lastDoc on the page from which the MT940 download is triggered.
            ProcessHKKAZAsMT940(executingAccount, startDate, endDate, transaction);
        }

        /// <summary>
        /// Scrapes the HKKAZ as MT940 document
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="transactionAccountStatement">The transaction account statement.</param>
        private void ProcessHKKAZAsMT940(BACAccount account, DateTime startDate, DateTime endDate, BACTransaction transactionAccountStatement)
        {
            // Assigned later, before the download request, because the response handler reads the
            // balance from this box's page.
            HtmlSelectBox accountSelectBox = null;
            // Missing bounds are filled for the statement header. The start becomes GCVers days
            // back, a value taken from the bank data, and the end becomes now.
            if (startDate == DateTime.MinValue)
            {
                startDate = DateTime.Now.AddDays(-(Int32)contact.BankData.FindBest("GCVers")["Value", 1]);
            }
            if (endDate == DateTime.MinValue)
            {
                endDate = DateTime.Now;
            }

            BACSwiftStatement swiftStatement = null;
            // The download is not used as a parsed page. This handler intercepts the raw response
            // during Load and builds swiftStatement from it.
            HtmlWeb.PostResponseHandler postBody =
                delegate(BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder traceBuffer)
                {
                    // Only plain-text responses are parsed. Any other content type throws that the
                    // response is not in swift format.
                    if (response.ContentType.ToLower().Contains("text/plain"))
                    {
                        // The body is buffered once so that it can be written base64-encoded to
                        // the trace and then read again as text in the response's character set.
                        MemoryStream responseBodyStream = this.Read(response.GetResponseStream());
                        byte[] array = responseBodyStream.ToArray();
                        //
                        CryptoTrace.AppendNameValueCrLf(traceBuffer, "Content-Type", response.ContentType, false);
                        CryptoTrace.AppendNameValueCrLf(traceBuffer, "Body (base64 encoded)",
                                                        System.Convert.ToBase64String(array), true);

                        responseBodyStream.Seek(0, SeekOrigin.Begin);
                        StreamReader responseBodyReader = new StreamReader(responseBodyStream,
                                                                           System.Text.Encoding.
                                                                               GetEncoding(response.CharacterSet));

                        responseBodyReader.BaseStream.Position = 0;
                        swiftStatement = new BACSwiftStatement();
                        swiftStatement.TransactionReferenceNumber = "String.Empty";
                        // The account identification is the bank code, a slash and the account
                        // number. The statement number is fixed to 0.
                        swiftStatement.AccountIdentificationCode = account.BankCode + "/" + account.AccountNumber;
                        swiftStatement.StatementNumber = "0";
                        String line = "";
                        StringBuilder responseBodyBuffer = new StringBuilder();
                        bool firstTimeStatementLine = true;
                        while ((line = responseBodyReader.ReadLine()) != null)
                        {
                            line = line.Replace("\n", "");
                            responseBodyBuffer.Append(line).Append("\n");
                           
                            // Each line is split on tabs, and only lines whose first column parses
                            // as an integer are treated as bookings. Columns used: 1 entry date, 2
                            // value date, 3 booking text, 4 amount, 5 currency, 8 name, 9 purpose,
                            // 10 extra text.
                            String[] strArray = line.Split(new string[] { "\t" }, StringSplitOptions.None);
                            int res = 0;
                            if (int.TryParse(strArray[0], out res))
                            {
                                BACSwiftStatementLine statementLine = new BACSwiftStatementLine(swiftStatement);
                                DateTime ? entrydate = Utilities.ParseDate(strArray[1]);
                                // The first booking sets the opening balance date. It is the
                                // booking's own entry date if that year differs from the start
                                // date's year, and the start date otherwise.
                                if (firstTimeStatementLine)
                                {
                                    if (startDate.Year != entrydate.Value.Year)
                                        swiftStatement.OpeningBalanceDate = entrydate.Value;
                                    else
                                        swiftStatement.OpeningBalanceDate = startDate;
                                    firstTimeStatementLine = false;
                                }
                                if (entrydate == null)
                                {
                                    throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED,
                                                                  "problem in parsing entry date:" + strArray[1] + " ;");
                                }
                                DateTime? valueDate = new DateTime?(Utilities.ParseDate(strArray[2]).Value);
                                if (valueDate == null)
                                {
                                    throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED,
                                                                  "problem in parsing entry value date:" + strArray[2] +
                                                                  " ;");
                                }
                                decimal? amount = new decimal?(Utilities.ParseDecimal(strArray[4]).Value);
                                if (amount == null)
                                {
                                    throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED,
                                                                  "problem in parsing entry value amount: " +
                                                                  strArray[4] + " ;");
                                }
                                statementLine.EntryDate = entrydate.Value;
                                statementLine.ValidityDate = valueDate.Value;
                                statementLine.CurrencyCode = strArray[5];
                                statementLine.Amount = amount.Value;


                                statementLine.Name = Utilities.ReplaceControlCharacters(strArray[ 8]);
                                statementLine.BusinessTransactionText = Utilities.ReplaceControlCharacters(strArray[3]);
                                statementLine.Purpose = Utilities.ReplaceControlCharacters(strArray[ 9]); 
                                //
                                String freetext = Utilities.ReplaceControlCharacters(strArray[10].Trim());
                                // Non-empty extra text is appended to the purpose on a new line.
                                if (freetext.Length > 0)
                                {
                                    statementLine.Purpose = statementLine.Purpose + "\n" + freetext;
                                }

                                // Every booking gets transaction type En and an empty customer
                                // reference.
                                statementLine.TransactionType = "En";

                                statementLine.CustomerReference = "";
                                // Zero and positive amounts get 51.
                                statementLine.BusinessTransactionCode = (statementLine.Amount < 0) ? 20 : 51; //20 for debit 
                                swiftStatement.StatementLines.Add(statementLine);
                            }
                        }

                        // The balance is looked up on the page held by accountSelectBox. A child
                        // text of a column-last div counts when it matches postRegex and, with
                        // spaces removed, contains the account number. The balance is negated for
                        // D.
                        var divCashnowCurrencyBalance = accountSelectBox.Node.SelectNodes("//div[@class='column last']");
                        decimal? currentBalance = null;
                        foreach (var divCashnowCurr in divCashnowCurrencyBalance)
                        {
                            for (int i = 0; i < divCashnowCurr.ChildNodes.Count; i++)
                            {
                                var currencyHeader = divCashnowCurr.ChildNodes[i].InnerText.Trim();
                                var match = postRegex.Match(currencyHeader);
                                if (match.Success && currencyHeader.Replace(" ", "").Contains(account.AccountNumber))
                                {
                                    currentBalance = Utilities.ParseDecimal(match.Groups[2].Value) * (match.Groups[3].Value == "D" ? -1 : 1);
                                    break;
                                }
                            }
                        }

                        // Without a balance the closing balance cannot be set, so the handler
                        // throws.
                        if (!currentBalance.HasValue)
                        {
                            throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED,
                                                                  "Balance not retrieved from bank");
                        }
                        //Fill closing/opening amounts here
                        swiftStatement.OpeningBalanceAmount = 0;
                        swiftStatement.OpeningBalanceCurrencyCode = account.Currency;
                        // The opening amount is set to 0. The scraped current balance becomes the
                        // closing balance, dated endDate, and both use the account's currency.
                        swiftStatement.ClosingBalanceAmount = currentBalance.Value;
                        swiftStatement.ClosingBalanceCurrencyCode = account.Currency;
                        swiftStatement.ClosingBalanceDate = endDate;


                        // Reader and buffer are closed only on the path that reaches this point.
                        responseBodyReader.Close();
                        responseBodyStream.Close();
                    }
                    else
                    {
                        throw new KeyValueException(BACException.ErrorCode.NOT_IMPLEMENTED,
                                                      "Response not in swift format");
                    }
                };
            try
            {
                // The handler is attached only for the download and removed in finally, even when
                // an exception is thrown.
                this.PostResponse += postBody;
                // Without the MT940 download element the statement is not offered, and this is
                // reported as segment result not available.
                if (lastDoc.GetElementbyId("kontoauszug_mt940_download") == null)
                {
                    throw new KeyValueException(
                        BACException.SegResult_NotAvailable,
                        BACResourceHelpers.GetString("SCRAPER_NOT_PROVIDE_STATEMENT"));
                }
                // Set before Load because the handler runs inside that call and needs this
                // selector.
                accountSelectBox = new HtmlSelectBox(HtmlWebScraper.SafeGetElementById(this.lastDoc, "kontoselect"));

                // zeitstempel is the time elapsed from the 1970 epoch to the local current time,
                // in whole milliseconds.
                TimeSpan ts = (DateTime.Now - new DateTime(1970, 1, 1));
                double myintNodeId = Math.Truncate(ts.TotalMilliseconds);
                String mt940Url = "https://meine.rabo-direkt.de/banking.jsp?knoten=ExportKontoauszug_Kontobewegungen&zeitstempel=" + myintNodeId + "&sec_token_value=";
                // The token parameter is sent empty. The body is handled by the response handler,
                // and the returned page is not kept.
                Load(new Uri(this.LastResponseUri,mt940Url).AbsoluteUri);
            }
            finally
            {
                this.PostResponse -= postBody;
            }

            // Stays null if the handler never ran.
            if (swiftStatement == null)
            {
                throw new KeyValueException(
                    BACException.SegResult_NotAvailable,
                    BACResourceHelpers.GetString("SCRAPER_NOT_PROVIDE_STATEMENT"));
            }
            BACSegment statementSegment = new BACSegment("MT940Umsaetze", 6);
            statementSegment[1, 1] = swiftStatement;

            transactionAccountStatement.ResponseSegments.Add(statementSegment);

            // An empty statement still returns the segment, with an extra result text saying that
            // no statement was provided.
            if (swiftStatement.StatementLines.Count == 0)
            {
                // bank told us that there are no statement lines available..

                transactionAccountStatement.Acknowledgement = BACWebScraper.Acknowledgement(BACException.ErrorCode.SEE_SEGMENT_RESULT,
                  new string[,] {
                        { VELSAFEN.Net.GosStrings.BPD_OK, GosStrings.RESULTCODES },
                        { BACResourceHelpers.GetString("SCRAPER_NOT_PROVIDE_STATEMENT"),
                          GosStrings.RESULTTEXT } });
            }
            else
            {
                transactionAccountStatement.Acknowledgement = BACWebScraper.Acknowledgement(BACException.ErrorCode.SEE_SEGMENT_RESULT,
                        VELSAFEN.Net.GosStrings.BPD_OK, GosStrings.RESULTCODES);
            }
        }


        /// <summary>
        /// Find bic_Var5 pattern in 'Kontodropdown, normal size
        /// </summary>
        /// <param name="node">Node in which bic should be searched for.</param>
        /// <returns></returns>
        private String FindBICInKontoDropDown(HtmlNode node)
        {
            // Returns null for entries whose label column does not read Konto after decoding and
            // trimming, so the caller moves on to the next entry.
            if (!"Konto".Equals(Utilities.HtmlDecode(node.SafeSelectSingleNode(".//div[@class='column label']")
                                                                          .InnerText).Trim())) 
            {
                return null;
            }
            string customerProductName = node.SafeSelectSingleNode(".//div[@class='column partner']")
                                             .InnerText;
            
            string iban = node.SafeSelectSingleNode(".//div[@class='column value']")
                                             .InnerText;
            string accno = node.SafeSelectSingleNode(".//div[@class='column accountNumber']")
                                             .InnerText;
            string amount = node.SafeSelectSingleNode(".//div[@class='column moneyField']")
                                           .InnerText;
            // The result is one descriptive line built from the partner, value, account number and
            // amount columns, ending in a newline. ExecuteHKUEB places it in its step URL.
            return "Konto: " + customerProductName + " - IBAN: " + iban + " - Kontonummer: " + accno + " - Betrag: " + amount + "\n";
        }

        /// <summary>
        /// Converts a given string using "," to a string using "."
        /// If the given string is of the form "10" it gets the form "10.00"
        /// </summary>
        /// <param name="strParameter"></param>
        /// <returns></returns>
        private string ConvertStringParameter(string strParameter)
        {
            // Only a comma splits the parts. With no comma a dot and two zeros are appended, so
            // "7" becomes "7.00". With one comma and a single decimal a zero is added. Two
            // decimals, or more than one comma, leave the text unchanged.
            string[] arrSplit = strParameter.Split(',');

            if (arrSplit.Length < 2)
                strParameter = strParameter + ".00";
            else
            {
                if (arrSplit.Length == 2 && arrSplit[1].Length == 1)
                {
                    strParameter = strParameter + "0";
                }
            }
            return strParameter;
        }

        /// <summary>
        /// convert DateTime to string
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private string GetDateAsGermanFormattedText(DateTime date)
        {
            // Day and month are not zero-padded, so day 5 of month 3 gives "5.3." followed by the
            // year.
            return date.Day + "." + date.Month + "." + date.Year;
        }

        /// <summary>
        /// Copies the given stream into a memory stream positioned at its start.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public MemoryStream Read(Stream stream)
        {
            // Copies the stream in 4096-byte chunks until Read returns 0. The caller keeps
            // ownership of both streams.
            MemoryStream memBuffer = new MemoryStream();

            byte[] buffer = new byte[4096];
            int bytes;
            while ((bytes = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                memBuffer.Write(buffer, 0, bytes);
            }

            // Rewound so the caller can read from the start.
            memBuffer.Position = 0;
            
            return memBuffer;
        }

        //gets branch code, filter code, party code signed in during first login
        private string BankCode()
        {
            // Read from the bankingKey input of whatever page lastDoc holds, so it must be called
            // while a banking page is loaded.
            return this.lastDoc.DocumentNode.SelectSingleNode("//input[@name='bankingKey']").GetAttributeValue("Value", null);
        }

        //gets variable sec_token_value 
        private string SecTokenValue()
        {
            return this.lastDoc.Text.Substring(this.lastDoc.Text.IndexOf("this.sec_token_value = '") + 14, 39);
        }

        /// <summary>
        /// gets the current security token of the page
        /// </summary>
        /// <returns></returns>
        private string GetNewSecToken()
        {
            // The token is read from the data-secToken attribute of the menu div on the current
            // page, so calls made after a new Load or Post may return different tokens.
            return HtmlWebScraper.SafeSelectSingleNode(this.lastDoc, "//div[@id='menu']/@data-secToken").GetAttributeValue("Value", null);
        }

        private string Var5
        {
            get
            {
                // Reads the data-id attribute of the menu div on the current page. ExecuteHKUEB
                // sends it as dCode.
                return HtmlWebScraper.SafeSelectSingleNode(this.lastDoc, "//div[@id='menu']/@data-id").GetAttributeValue("Value", null);
            }
        }

        // get position of the account within the contact
        private int StepId(BACAccount account)
        {
            // Returns the index of the first contact account equal to the given one, or -1 when
            // none matches. Equality is whatever BACAccount.Equals defines.
            int position = -1;
            for (int i = 0; i < contact.Accounts.Count; i++)
            {
                if (contact.Accounts[i].Equals(account))
                {
                    position = i;
                    break;
                }
            }
            return position;
        }
    }
}
