/*
 * Scrapes a securities-banking website and turns the pages into banking response segments. Login
 * loads the start page, writes the credentials into the in-memory form and submits it. Every later
 * navigation goes through WebFormsRequest, which pulls the postback target and argument out of a
 * node's attribute, writes them into hidden fields, posts the main form, and refreshes the
 * document either by a full reload or by applying partial update-panel records. ProcessHKVVB and
 * ExecuteHKWPD only read whatever page the previous requests left in currentDoc, so they depend on
 * Login and earlier navigation having run. After each postback the new page is checked for outage,
 * block and TAN prompts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml.XPath;

using HtmlAgilityPack;
using HtmlAgilityPackExtensions;

using System.Collections;
using System.Collections.ObjectModel;

using VELSAFEN.Net;
using VELSAFEN.Net.Swift;

using KeyValueException = ErrorDetails.DetailedException;
using InternalFailureException = Errors.ProcessingException;

namespace VELSAFEN.Web.Scraper
{
    public class SolleBex : BACWebScraper
    {
        /// <summary>
        /// Set once in the constructor; Login starts every session by loading this page.
        /// </summary>
        private readonly string mainUri;

        /// <summary>The class of a warning's acknowledgement.</summary>
        private const string ACK_Warning = "3040";

        /// <summary>
        /// Static, so every instance shares one set of bank parameter data; each constructor call
        /// passes it by ref to RetrieveBPDs.
        /// </summary>
        private static BACSegments bankParameterData = new BACSegments();

        /// <summary>
        /// Only the PIN is requested from the user, with 8 to 12 characters; the user number comes
        /// from contact.UserID in Login.
        /// </summary>
        public override List<ParameterInfo> Parameters
        {
            get
            {
                /* Login details:
                 *  * Personal Online ID
                 *  * PIN
                 */
                return new List<ParameterInfo> {
                    new ParameterInfo { ID = "pin", Name = "pin", Info = "PIN", Type = ParameterType.Pin, MinLength=8, MaxLength=12, ShowCrypted = true, IsPassword=false},
                };
            }
        }

        public SolleBex()
            : base()
        {
            /* Mainpage URI */
            mainUri = "https://ebanking.telrotia.de/telrotia/WebsiteCustomer";

            /* Retrieve capabilities and service description */
            RetrieveBPDs(ref bankParameterData);

            // make sure td and th ignore unbalanced tags
            HtmlNode.ElementsFlags.Remove("td");
            // ElementsFlags is a process-wide HtmlAgilityPack dictionary that affects every
            // document parsed afterwards, and Add throws on an existing key, so the Remove before
            // it keeps repeated constructor calls from failing.
            HtmlNode.ElementsFlags.Add("td", HtmlElementFlag.CanOverlap);
            HtmlNode.ElementsFlags.Remove("th");
        }

        /* Requires: universal */
        /* Affects: carriage */
        /* Modifies: - */
        protected override void Login(BACMessage message)
        {
            // Replaces currentDoc with a fresh start page, discarding any earlier session state
            // held in the document.
            currentDoc = Load(mainUri);

            // The values are only set in the parsed DOM; they reach the server when the login
            // button's postback posts the form.
            currentDoc.SafeGetElementById("telrotia_usrnum-1n").SetAttributeValue("value", contact.UserID);
            currentDoc.SafeGetElementById("telrotia_pin-1n").SetAttributeValue("value", security.getParameter("pin"));

            WebFormsRequest(currentDoc.SafeGetElementById("telrotia_action_login"));

            // The text is matched with the entity still encoded, so the check works on the page's
            // raw inner text rather than decoded text.
            if (currentDoc.DocumentNode.InnerText.Contains("Die eingegebene Teilnehmer-Nr. ist ung&uuml;ltig"))
            {
                throw new KeyValueException("Login", "Please use the account number, not the user number to login.");
            }

            if (currentDoc.DocumentNode.SelectSingleNode("//p[@class='sp_error']") != null)
            {
                throw new KeyValueException("Login", currentDoc.SafeGetElementById("telrotia_pin-1n").InnerText.Trim(), "Login seems to be incorrect.");
            }

            // A notice element of this name after login is treated as the service being
            // unavailable.
            if (currentDoc.DocumentNode.SelectSingleNode("//dtv_notice") != null)
            {
                throw new KeyValueException("provider", "Service is probably permanently unavailable");
            }

            // If a dialog form with close options is shown, it is posted once; WebFormsRequest
            // throws if that form carries no recognizable postback attribute.
            HtmlNode form = currentDoc.DocumentNode.SelectSingleNode("//*[name()='i:form'][@data-IComDialogForm.close_options]");
            if (form != null)
            {
                WebFormsRequest(form);
            }

            /* We might be asked for additional information about our credentials. */
            if (currentDoc.DocumentNode.SelectSingleNode("//div[@id='telrotia_pageContent']/div[@class='sp_pageSection']/form[@id='pinTanNewPinListForm']") != null)
            {
                // Posts the action that is meant to leave the new-PIN-list form; if the same form
                // is still present afterwards, the login cannot continue.
                WebFormsRequest(currentDoc.SafeGetElementById("telrotia_formAction_1nav_bankadvicechangeonprotperiod"));

                if (currentDoc.DocumentNode.SelectSingleNode("//div[@id='telrotia_pageContent']/div[@class='sp_pageSection']/form[@id='pinTanNewPinListForm']") != null)
                {
                    throw new KeyValueException("provider", "Cannot deal with additional credentials requirements.");
                }
            }
        }

        /* Requires: anytime login */
        /* Affects: - */
        /* Modifies: login state */
        protected override void Logout(object obj)
        {
            // The navigation link is posted like any other postback, so the logout also goes
            // through the page checks in WebFormsRequest.
            WebFormsRequest(currentDoc.SafeSelectSingleNode("//a[@id='telrotia_navigation_10']"));
        }

        /* Requires: carriage */
        /* Affects: - */
        /* Modifies: transaction data */
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            // Each entry is a code and text pair; at the end all pairs become a single warning
            // acknowledgement.
            List<string[]> problems = new List<string[]>(1);

            // A portfolio selection form on the current page means the user must choose a
            // portfolio, so a 0020 warning is queued.
            if (currentDoc.DocumentNode.SelectSingleNode("//form[@id='formular']") != null)
            {
                problems.Add(new string[2] { "0020", "You have to select a portfolio." });
            }

            HtmlNodeCollection temp = currentDoc.DocumentNode.SelectNodes("//form[@name='formularPID']");

            string accountOwner;
            if (temp != null && temp.Count > 0)
            {
                // The first radio button is always chosen, and its value attribute becomes a
                // 1-based XPath index: a value of "2" reads the owner from the third row's cell of
                // the second investmentInformation table.
                HtmlRadioButtonGroup choose = new HtmlRadioButtonGroup(temp);
                choose.SelectRadioButton(0);

                accountOwner = currentDoc.SafeSelectSingleNode("//table[@class='investmentInformation'][" + choose.GetSelectedNode().GetValueAttribute() + "]/tr[3]/td").InnerText;

                // After the owner is read, the page navigates on, and the user is still warned
                // that a depot must be selected.
                WebFormsRequest(currentDoc.SafeSelectSingleNode("//a[@id='telrotia_nav_7835776']"));

                problems.Add(new string[2] { "0020", "You have to select a depot/security account." });
            }
            else
            {
                // Without the PID form, the owner is taken from the trimmed user information
                // block.
                accountOwner = currentDoc.SafeGetElementById("telrotia_userInformation").InnerText.Trim();
            }

            // The PDF link is posted only if it exists, because SafeSelectSingleNode is used on
            // the follow-up lookup.
            if (currentDoc.DocumentNode.SelectSingleNode("//a[@id='erstellePDF']") != null)
            {
                WebFormsRequest(currentDoc.SafeSelectSingleNode("//a[@id='erstellePDF']"));
            }


            // The HIUPA segment is added before any HIWPA segments.
            transHKVVB.ResponseSegments.Add(AssembleHIUPA(contact));

            currentDoc.DocumentNode.SelectNodes("//tr[@class='head']");

            // Several portfolio sections can share one account number; for sections numbered 123,
            // 123 and 456, only two HIWPA segments are created, in order of first appearance.
            Collection<string> processedAccounts = new Collection<string>();
            foreach (HtmlNode account in PortfolioEntries(currentDoc))
            {
                string accountNumber = ParseAccountNumber(account);

                if (!processedAccounts.Contains(accountNumber))
                {
                    processedAccounts.Add(accountNumber);

                    BACSegment seg = new BACSegment("HIWPA", 3);
                    seg["accountNumber", "accountNumber"] = accountNumber;
                    // Each segment gets fixed values: country code 280, EUR for both currencies,
                    // and account type 1.
                    seg["accountNumber", "countryCode"] = "280";
                    seg["portfolioValueCurrency", 1] = "EUR";
                    seg["specialCurrency", 1] = "EUR";
                    BACWebScraper.SetAccountOwner(seg, accountOwner);
                    seg["accountType", 1] = "1";
                    // Registers HKWPD as the only transaction allowed for the account in its UPD
                    // entry.
                    Utilities.AppendTransactionsToUpd(seg, new string[] { "HKWPD" });
                    transHKVVB.ResponseSegments.Add(seg);
                }
            }

            if (problems != null && problems.Count > 0)
            {
                // Copies the list into the two-column array that Acknowledgement takes, one row
                // per problem: code in column 0, text in column 1.
                string[,] probs = new string[problems.Count, 2];
                for (int i = 0; i < problems.Count; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        probs[i, j] = problems[i][j];
                    }
                }

                transHKVVB.Acknowledgement = BACWebScraper.Acknowledgement(ACK_Warning, probs);
            }
        }

        /* Requires: carriage - HKVVB - value selected */
        /* Affects: - */
        /* Modifies: transaction data */
        protected override void ExecuteHKWPD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            BACSegment order = transaction.OrderSegment;
            // Any of these three optional order fields makes the request fail, because the page
            // offers no way to filter holdings by them.
            if (order["valueOf", 1] != null) { throw new KeyValueException("TELROTIA Investments", "Holdings value of not supported."); }
            if (order["valueIDQualifier", 1] != null) { throw new KeyValueException("TELROTIA Investments", "Holdings value ID qualifier is not supported."); }
            if (order["valueKey", 1] != null) { throw new KeyValueException("TELROTIA Investments", "Holdings value key is not supported."); }

            BACSegment responseSegment = new BACSegment("HIWPD", bpdSegment.Version);
            // Segment version 4 yields an MT536 statement; every other version yields MT535.
            BACSwiftStatementOfHoldings.SwiftTypes version = (bpdSegment.Version == 4) ? BACSwiftStatementOfHoldings.SwiftTypes.MT536 : BACSwiftStatementOfHoldings.SwiftTypes.MT535;
            // Reads the holdings from currentDoc, so the portfolio page must already be loaded by
            // the preceding HKVVB processing.
            BACSwiftStatementOfHoldings holdings = BuildStatementOfHoldings(currentDoc, executingAccount, version);
            responseSegment["holdings", 1] = holdings;
            transaction.ResponseSegments.Add(responseSegment);


            // An empty statement is still returned, but with warnings 6010 and 0020 instead of the
            // success codes.
            if (holdings.StatementOfHoldingsEntries.Count == 0)
            {
                transaction.Acknowledgement = BACWebScraper.Acknowledgement(ACK_Warning,
                    new string[,] { { "6010", "The account has no holdings." }, { "0020", "Use this segment only with sparkasse accounts of the type 1." } });
            }
            else
            {
                transaction.Acknowledgement = BACWebScraper.Acknowledgement(Tools.HIRMG3_SUCCESS, Tools.HIRMG6_SUCCESS, Tools.HS_SUCCESS);
            }
        }

        /// <summary>
        /// Looks first for a disturbance div and falls back to the not-supported div. It throws a
        /// KeyValueException for an outage, an access block, a TAN form or an SMS-TAN prompt, and
        /// silently ignores any NullReferenceException raised while inspecting the page.
        /// </summary>
        private void CheckForProblemsAndCryptos(HtmlDocument doc)
        {
            try
            {
                HtmlNode node = doc.DocumentNode.SelectSingleNode("//div[@class='stoerung']");
                if (node == null)
                {
                    node = doc.DocumentNode.SelectSingleNode("//div[@id='telrotia_notSupported']");
                }

                if (node != null && node.InnerText.Contains("momentan nicht zur Verf&uuml;gung."))
                {
                    throw new KeyValueException("provider", "Service is probably permanently unavailable");
                }

                /* withdrawalRestrictions */
                if (node != null && node.InnerText.Contains("Zugangshindernisse"))
                {
                    node = null;
                    node = doc.DocumentNode.SelectSingleNode("//input[@name='select']");
                    // The "Sperrung aufheben" button distinguishes a user-level access block from
                    // a block on this function alone.
                    if (node != null && node.GetAttributeValue("value", "").ToString() == "Sperrung aufheben")
                    {
                        throw new KeyValueException("provider", "Access block on user.", "Die eingegebene Teilnehmer-Nr. ist ung&uuml;ltig");
                    }
                    else
                    {
                        throw new KeyValueException("provider", "You have been blocked from this functionality.");
                    }
                }

                /* Maybe we need additional authorization, TAN */
                node = doc.DocumentNode.SelectSingleNode("//form[@name='tanForm']");
                if (node != null)
                {
                    throw new KeyValueException("provider", "TELROTIA Investment", "Service is probably permanently unavailable");
                }

                /* We might be asked for a SMS tan */
                if (doc.DocumentNode.SelectSingleNode("//input[@value='smsTan']") != null)
                {
                    throw new KeyValueException("provider", "Access block on user.", "Requests SMS tan.");
                }
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Each portfolio section whose account number matches becomes one entry. Column 1 holds
        /// the ISIN, 2 the quantity, 3 the last transaction date, 4 the value, 6 the initial price
        /// (MT535 only) and 7 the unit price; a missing number in columns 2, 3, 4 or 7 throws.
        /// </summary>
        private BACSwiftStatementOfHoldings BuildStatementOfHoldings(HtmlDocument doc, BACAccount account, BACSwiftStatementOfHoldings.SwiftTypes statementVersion)
        {
            BACSwiftStatementOfHoldings hiwpd = new BACSwiftStatementOfHoldings(statementVersion);
            hiwpd.PageNumber = "1";
            hiwpd.SafekeepingAccount = account.BankCode + "/" + account.AccountNumber;

            decimal accountValue = 0.0M;
            foreach (HtmlNode currentSection in PortfolioEntries(currentDoc))
            {
                if (ParseAccountNumber(currentSection) == account.AccountNumber)
                {
                    BACSwiftStatementOfHoldingsEntry Entry = new BACSwiftStatementOfHoldingsEntry(hiwpd);

                    HtmlNode title = currentSection.SafeSelectSingleNode("h2");
                    // Titles of 35 or more characters are cut to their first 34: a 40-character
                    // title keeps 34, while a 34-character title is kept whole.
                    if (title.InnerText.Trim().Length >= 35)
                    {
                        Entry.IdentificationOfSecurities = title.InnerText.Trim().Substring(0, 34);
                    }
                    else
                    {
                        Entry.IdentificationOfSecurities = title.InnerText.Trim();
                    }

                    decimal? balance = Utilities.ParseDecimal(currentSection.SafeSelectSingleNode("table/tbody/tr/td[2]").InnerText);
                    if (balance == null) { throw new InternalFailureException("When parsing your posiition's quantity, no number was found."); }

                    // MT535 carries the quantity in a subentry as FAMT/UNIT/NOM, while MT536
                    // stores it directly on the entry.
                    if (statementVersion == BACSwiftStatementOfHoldings.SwiftTypes.MT535)
                    {
                        BACSwiftStatementOfHoldingsSubentry subEntry = new BACSwiftStatementOfHoldingsSubentry();
                        subEntry.SetBalance("FAMT", "UNIT", "NOM", balance.Value);
                        Entry.AddSubentry(subEntry);
                    }
                    else
                    {//MT536
                        Entry.SecuritiesQualifier = "FAMT";
                        Entry.SecuritiesType = "UNIT";
                        Entry.SecuritiesQuantity = balance.Value;
                    }

                    DateTime? lastTransactionDate = Utilities.ParseDate(currentSection.SafeSelectSingleNode("table/tbody/tr/td[3]").InnerText);
                    if (lastTransactionDate == null) { throw new InternalFailureException("When parsing your positon's last transaction date, no number was found."); }
                    // Each matching section overwrites the period, so the statement ends up with
                    // the date of the last matching section.
                    hiwpd.StatementPeriod = lastTransactionDate.Value;

                    decimal? value = Utilities.ParseDecimal(currentSection.SafeSelectSingleNode("table/tbody/tr/td[4]").InnerText);
                    if (value == null) { throw new InternalFailureException("When parsing the remaining monetary value of the position, no number was found."); }
                    Entry.SetValue("EUR", value.Value);

                    // The running sum becomes the final value; positions worth 1000.50 and 250
                    // give 1250.50 EUR.
                    accountValue += value.Value;

                    decimal? unitPrice = Utilities.ParseDecimal(currentSection.SafeSelectSingleNode("table/tbody/tr/td[7]").InnerText);
                    if (unitPrice == null)
                    {
                        // When the cell text holds no number, the price is read from the title
                        // attribute of an image in that cell instead.
                        unitPrice = Utilities.ParseDecimal(currentSection.SafeSelectSingleNode("table/tbody/tr/td[7]/img").GetAttributeValue("title", null));
                        if (unitPrice == null) { throw new InternalFailureException("When parsing the Unit Value of the position, no number was found."); }
                    }

                    Entry.PricePerUnitQualifier = "PRIC";
                    Entry.PricePerUnitAmount = unitPrice.Value;
                    Entry.PricePerUnitCurrencyCode = "EUR";

                    Entry.ISIN = currentSection.SafeSelectSingleNode("table/tbody/tr/td[1]").InnerText;

                    if (statementVersion == BACSwiftStatementOfHoldings.SwiftTypes.MT535)
                    {
                        decimal? initPrice = Utilities.ParseDecimal(currentSection.SafeSelectSingleNode("table/tbody/tr/td[6]").InnerText);
                        // The initial price is stored even when parsing returns null, because no
                        // check is made here.
                        Entry.InitialPricePerUnitAmount = initPrice;
                        Entry.InitialPricePerUnitCurrencyCode = "EUR";
                    }

                    hiwpd.StatementOfHoldingsEntries.Add(Entry);
                }
            }

            hiwpd.SetFinalValue("EUR", accountValue);
            return hiwpd;
        }

        /// <summary>
        /// Yields the investment sections lazily, so each caller walks the document as it is at
        /// enumeration time.
        /// </summary>
        protected static IEnumerable<HtmlNode> PortfolioEntries(HtmlDocument doc)
        {
            foreach (HtmlNode node in doc.SafeSelectNodes("//section[@class='investmentInformation']"))
            {
                yield return node;
            }
        }

        /* Retrieves account number portion of the h2.content accountRow */
        protected static string ParseAccountNumber(HtmlNode accountRow)
        {
            // The digits after "Nr." in the section heading are the account number; a heading
            // "Fonds Nr. 12345" yields "12345".
            Match m = accountNumberRegex.Match(accountRow.SafeSelectSingleNode("h2").InnerText);
            if (!m.Success)
            {
                throw new InternalFailureException("Couldn't find account number for extracted account. Was your HTML source not enough decoded?");
            }

            return Regex.Replace(m.Groups[1].Value, "[^0-9]", "");
        }

        protected void WebFormsRequest(HtmlNode node)
        {
            // Tries staticOnclick, then onclick, then href, and keeps the first decoded value that
            // is non-null.
            string value = null;
            foreach (string specifier in new string[] { "staticOnclick", "onclick", "href" })
            {
                value = Tools.HtmlDecode(node.GetAttributeValue(specifier, null));
                if (value != null)
                {
                    break;
                }
            }

            if (value == null)
            {
                throw new InternalFailureException("Was passed an invalid node, with no defined webforms postback action.");
            }

            // Two script forms are accepted: for example, "__doPostBack('ctl$btn','')" yields the
            // event target "ctl$btn" and an empty argument.
            Match m = doPostBackCallRegex.Match(value);
            if (!m.Success)
            {
                m = doPostBackWithOptionsCallRegex.Match(value);
                if (!m.Success)
                {
                    throw new InternalFailureException("Was passed an invalid node, where its action was not a webforms post back.");
                }
            }

            // The postback is applied to the node's own document, which is then updated in place
            // by the overload below.
            WebFormsRequest(node.OwnerDocument, m.Groups["eventTarget"].Value, m.Groups["eventArgument"].Value);
        }

        protected void WebFormsRequest(HtmlDocument doc, string eventTarget, string eventArgument)
        {
            // The hidden event fields must be filled before posting, since the server reads the
            // target and argument from the posted form.
            doc.SafeGetElementById("telrotia_wf_event_target").SetAttributeValue("value", eventTarget);
            doc.SafeGetElementById("telrotia_wf_event_argument").SetAttributeValue("value", eventArgument);

            // Only targets containing the overview request name get the ASP.NET AJAX headers,
            // which mark the post as an asynchronous partial postback.
            HtmlWeb.PreRequestHandler del = (request =>
                {
                    if (eventTarget.Contains("telrotia_wf_request_mvoverview"))
                    {
                        request.Headers["X-Requested-With"] = "XMLHttpRequest";
                        request.Headers["X-MicrosoftAjax"] = "Delta=true";
                    }
                    return true;
                });

            // An HTML response reloads the whole document. A plain-text response is treated as a
            // sequence of partial-update records and applied to the existing document.
            HtmlWeb.PostResponseHandler responsepatch = delegate(BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder traceBuffer)
                {
                    if (response.ContentType.ToLower().Contains("html"))
                    {
                        doc.LoadWithTrace(new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(response.CharacterSet)), response.ContentType, traceBuffer);
                    }
                    else if (response.ContentType.ToLower().Contains("plain"))
                    {
                        /* Handle WebFormsPostBack partial server update response */
                        string content = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(response.CharacterSet)).ReadToEnd();
                        CryptoTrace.AppendNameValueCrLf(traceBuffer, "ContentType", response.ContentType, false);
                        CryptoTrace.AppendNameValueCrLf(traceBuffer, "Content", content, true);

                        /* Parse the response */
                        for (int offset = 0; true; )
                        {
                            // Each record header is |length|type|id|, followed by exactly length
                            // characters of content. For "|5|updatePanel|p1|hello…", the offset
                            // moves to "h", the length is 5, and "hello" becomes p1's inner HTML.
                            Match m = ajaxResponseRegex.Match(content, offset);
                            if (!m.Success) { break; }
                            offset = m.Index + m.Length;
                            int length = Convert.ToInt32(m.Groups[1].Value);

                            switch (m.Groups[2].Value)
                            {
                                case "updatePanel":
                                    // Update panels replace the element's inner HTML, and startup
                                    // script blocks are stored in the element's value attribute;
                                    // any other record type is skipped.
                                    doc.SafeGetElementById(m.Groups[3].Value).InnerHtml = content.Substring(offset, length);
                                    break;
                                case "scriptStartupBlock":
                                    doc.SafeGetElementById(m.Groups[3].Value).SetAttributeValue("value", content.Substring(offset, length));
                                    break;
                                default:
                                    break;
                            }

                            // Advancing past the content keeps a pipe inside the content from
                            // being read as the next header.
                            offset += length;
                        }

                        /* Reload doc so that it reflects the updated content. */
                        Stream temp = new MemoryStream();
                        // Saving and reloading re-parses the patched markup, so later lookups see
                        // a consistent tree built from the new content.
                        doc.Save(temp);
                        temp.Seek(0, SeekOrigin.Begin);
                        doc.Load(temp);
                    }
                };

            // The handlers are attached only for this one post; the finally block detaches them
            // even if Post throws, so later requests do not inherit them.
            PostResponse += responsepatch;
            PreRequest += del;
            try
            {
                Post(doc.SafeGetElementById("telrotia_formular"), string.Empty);
            }
            finally
            {
                PreRequest -= del;
                PostResponse -= responsepatch;
            }

            /* New page might have arrived either as response to this request or the next. */
            CheckForProblemsAndCryptos(doc);
        }

        /// <summary>
        /// The dot after "Nr" matches any character; group 1 holds digits only.
        /// </summary>
        private static Regex accountNumberRegex = new Regex(@"Nr. ([0-9]+)");

        /// <summary>
        /// Matches the whole attribute value: an optional saveWindowLocation call, then
        /// __doPostBack with two single-quoted arguments, then an optional ";return true".
        /// </summary>
        protected static Regex doPostBackCallRegex = new Regex(
                @"\A(?:saveWindowLocation\(\);)?__doPostBack\s*\(\s*" +
                @"\'(?<eventTarget>[^\']*)\'\s*,\s*\'(?<eventArgument>[^\']*)\'" +
                @"\s*\)(?:;return true)?\Z");

        /// <summary>
        /// Same shape, but for a post-back-options object with a third validation argument that may
        /// be any text.
        /// </summary>
        protected static Regex doPostBackWithOptionsCallRegex = new Regex(
            @"\A(?:saveWindowLocation\(\);)?_doPostBackWithOptions\s*" +
            @"\(\s*new\s+IComWebFormPostBackOptions\s*\(\s*" +
            @"\'(?<eventTarget>[^\']*)\'\s*,\s*\'(?<eventArgument>[^\']*)\'\s*,\s*(?<validation>.*)" +
            @"\s*\)\s*\)(?:;return true)?\Z");

        /// <summary>
        /// The named groups are numbered 1, 2 and 3 in order, which is why the parser reads
        /// Groups[1] as length, Groups[2] as type and Groups[3] as id.
        /// </summary>
        protected static Regex ajaxResponseRegex = new Regex(@"\|(?<length>\d+)\|(?<updateType>[^|]+)\|(?<id>[^|]+)\|", RegexOptions.None);
    }
}
