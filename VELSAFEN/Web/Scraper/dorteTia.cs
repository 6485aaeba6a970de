/*
 * Drives a broker website by HTML scraping to answer banking segments: it logs in and out, lists
 * accounts and balances (HKVVB), downloads movements as CSV (HKKAZ), reads securities holdings
 * (HKWPD) and sends a SEPA transfer with a TAN step (HKCCS). Every step loads or posts a page
 * through the base class's Load and Post and stores it in currentDoc, and the next step reads from
 * there, so the order of calls matters: Login first, and FinishTwoStepTransactionImpl works on the
 * summary page left by ExecuteHKCCS. CheckError turns the site's error markup into exceptions
 * after most requests. Short-lived PreRequest and PostResponse handlers are attached around single
 * requests to turn off redirects or to capture a header or a CSV body, and are removed in finally
 * blocks.
 */
using BACComponents.Shared;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using PairException = Errors.ProcessingException;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using KeyValueException = ErrorDetails.DetailedException;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Scraper for the broker service website
    /// </summary>
    public class dorteTia : BACWebScraper
    {
        #region constructor
        /// <summary>
        /// Create a new Scraper
        /// </summary>
        public dorteTia(): base() {
            // ExecuteHKCCS appends a relative path straight to loginUrl, so the value must keep
            // its trailing slash.
            loginUrl = "https://www.draratia-brokerservice.de/";
            // Passes the static SegmentsBPD by reference to the base-class RetrieveBPDs. Because
            // the field is static, every new instance runs this against the same shared
            // collection.
            RetrieveBPDs(ref SegmentsBPD);
            // ElementsFlags is a global HtmlAgilityPack dictionary, so this changes parsing for
            // every document in the process. Removing the entry first keeps the Add from failing
            // on an existing key. Setting only CanOverlap drops the library's default Empty flag
            // for form, so form elements keep their inputs as children, which the form/input
            // XPaths in this class depend on.
            HtmlNode.ElementsFlags.Remove("form");
            HtmlNode.ElementsFlags.Add("form", HtmlElementFlag.CanOverlap);
        }

        #endregion constructor

        #region overridden methods

        /// <summary>
        /// Login to website
        /// </summary>
        /// <exception cref="KeyValueException">if login failed</exception>
        protected override void Login(BACMessage message)
        {
            HtmlNode RedirectNode;

            // Loads the start page. CheckError throws if the site already shows one of its error
            // boxes.
            currentDoc = Load(loginUrl);
            CheckError(currentDoc);

            // Some start pages carry an element that leads to the real login page. When it is
            // there, it is followed before the form is filled.
            RedirectNode = currentDoc.GetElementbyId("ctlLogin_loginPL_Login");
            if (RedirectNode != null)
            {
                currentDoc = Load(RedirectNode);
                CheckError(currentDoc);
            }

            // Fills the inputs by position in the first form: input 2 gets the user ID and input 3
            // gets the customerID parameter that the Parameters property declares.
            HtmlWebScraper.SafeSelectSingleNode(currentDoc, "/html/body/form[1]/input[2]").SetAttributeValue("value", contact.UserID);
            HtmlWebScraper.SafeSelectSingleNode(currentDoc, "/html/body/form[1]/input[3]").SetAttributeValue("value", security.getParameter("customerID"));

            // Written by the post handler's closure. It stays null when the login response carries
            // no Location header, and in that case no redirect is followed below.
            string loginRedirectHeader = null;
            // Turns off automatic redirects so the raw login response, with its Location header,
            // reaches postHandler and is not replaced by the redirect target.
            PreRequestHandler preHandler = delegate(BACHttpWebRequest request)
            {
                request.SetAutoRedirect(false);
                return true;
            };
            PostResponseHandler postHandler =
            delegate(BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder traceBuffer)
            {
                // Keeps the redirect target so it can be loaded by hand below, after the scheme
                // and port are corrected.
                loginRedirectHeader = response.Headers["Location"];
            };
            try
            {

                // The handlers are attached only for this one Post. The finally block detaches
                // them even if Post or CheckError throws, so later requests redirect normally and
                // do not overwrite loginRedirectHeader.
                PreRequest += preHandler;
                PostResponse += postHandler;

                // Submits the filled login form with the named button as the submitter.
                currentDoc = Post(currentDoc, "ctlLogin$LoginButton");
                CheckError(currentDoc);
            }
            finally
            {
                PreRequest -= preHandler;
                PostResponse -= postHandler;
            }

            if (loginRedirectHeader != null)
            {
                UriBuilder redirectUri = new UriBuilder(new Uri(LastResponseUri, loginRedirectHeader));
                redirectUri.Scheme = Uri.UriSchemeHttps;
                redirectUri.Port = -1;            // default
                currentDoc = Load(redirectUri.Uri.AbsoluteUri);
                CheckError(currentDoc);
            }

            // If the page still has an input at this form position, the login has not reached its
            // end page. It is followed once, and no CheckError runs on the result.
            HtmlNode NotCompletedHandlerLogin = currentDoc.DocumentNode.SelectSingleNode("/html/body/form[1]/fieldset/input[2]");
            if (NotCompletedHandlerLogin != null)
            {
                currentDoc = Load(NotCompletedHandlerLogin);
            }
        }

        /// <summary>
        /// Logout from website
        /// </summary>
        protected override void Logout(object n)
        {
            // Turns off redirects for the logout request, so only the first response is loaded
            // into currentDoc.
            PreRequestHandler preHandler = delegate(BACHttpWebRequest request)
            {
                request.SetAutoRedirect(false);
                return true;
            };
            try
            {
                PreRequest += preHandler;
                // Called only after the session's work is done. The loaded page replaces
                // currentDoc.
                currentDoc = Load("https://www.draratia-brokerservice.de/dbbrokerservice/Logout.do");
            }
            finally
            {
                PreRequest -= preHandler;
            }
        }

        /// <summary>
        /// Process HKVVB-Segment
        /// </summary>
        /// <param name="transHKVVB">Transaction-Object</param>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            // Runs on the page that Login left in currentDoc. If this navigation element is found,
            // processing stops with a not-logged-in error before anything is added to the
            // response.
            if (currentDoc.DocumentNode.SelectSingleNode("/HTML/BODY/DIV[@id='main']/DIV[@id='densomain']/DIV[@id='navi']/DIV[@class='abmelden']") != null)
            {
                throw new KeyValueException(scraperExceptionDescription, "Kunde ist nicht eingeloggt.");
            }

            // Reads the selected-account text. nrex puts an optional run of exactly five zeros
            // after "Konto-Nr:" in group 1 and the remaining digits in group 2. Example:
            // "Konto-Nr: 000001234567" gives "00000" and "1234567", while "Konto-Nr: 987" gives an
            // empty group 1 and "987".
            string sumText = Utilities.HtmlDecode(HtmlWebScraper.SafeGetElementById(currentDoc, "ausgewaehltesKonto").InnerText);
            Match sumMatch = nrex.Match(sumText);
            if (!sumMatch.Success)
            {
                throw new PairException("Summe nicht parsebar");
            }
            // The UPA segment is added before any UPD segment of this transaction.
            transHKVVB.ResponseSegments.Add(BACWebScraper.AssembleHIUPA(contact));



            // Builds the accounts page address relative to the last response. Example: after
            // …/a/start.jsf it loads …/a/st_konten.jsf.
            currentDoc = Load(new Uri(LastResponseUri, "st_konten.jsf").AbsoluteUri);

            // Each body row becomes one UPD segment that allows only HKKAZ and HKWPD. These rows
            // get no balance segment.
            foreach (HtmlNode tr in currentDoc.SafeSelectNodes("/html/body/div[@id='main']/div[@id='densomain']/div[@id='depotuebersicht_konten']/div/div[@id='hauptbereich']/form/table/tbody/tr"))
            {
                BACSegment myUPD = new BACSegment("HIUPD", 3);
                // The link text in column 2 is used as the account number. The trimmed column 4
                // text goes into field 5.
                myUPD[4, 1] = tr.SafeSelectSingleNode("td[2]/a").InnerText.Trim();
                myUPD[4, 4] = KeyValues.currencyCode;
                // currency starts as "0.00" and is passed by reference. The number that
                // ParseDecimal returns is not used here; only what it leaves in currency is kept,
                // and that becomes field 9.
                string currency = decimalCurrencyFormat;
                Utilities.ParseDecimal(tr.SafeSelectSingleNode("td[6]/table/tbody/tr/td[1]").InnerText, ref currency);
                myUPD[8, 1] = contact.UserID;
                myUPD[9, 1] = currency;
                // The same sumMatch feeds every row. With the five zeros present, group 1 goes to
                // field 2 and group 2 to field 3. Without them, group 2 goes to field 2 and field
                // 3 stays unset. Example: "00000" and "1234567" give field 2 "00000" and field 3
                // "1234567".
                if (string.IsNullOrEmpty(sumMatch.Groups[1].Value))
                {
                    myUPD[2, 1] = sumMatch.Groups[2].Value;
                } else
                {
                    myUPD[2, 1] = sumMatch.Groups[1].Value;
                    myUPD[3, 1] = sumMatch.Groups[2].Value;
                }
                myUPD[5, 1] = tr.SafeSelectSingleNode("td[4]").InnerText.Trim();
                Utilities.AppendTransactionsToUpd(myUPD, HKKAZRestrictedTextList);
                transHKVVB.ResponseSegments.Add(myUPD);
            }
            /////
            var trs = currentDoc.DocumentNode.SelectNodes("/html/body/div[@id='main']/div[@id='densomain']/div[@id='depotuebersicht_konten']/div/div[@id='hauptbereich']/form/table/tfoot/tr/td/table/tbody/tr");
            // SelectNodes returns null when nothing matches, so a page without footer rows adds no
            // further UPD or balance segments.
            if (trs != null)
            {
                foreach (HtmlNode tr in trs)
                {
                    BACSegment myUPD = new BACSegment("HIUPD", 3);
                    myUPD[4, 1] = tr.SafeSelectSingleNode("td[2]/a").InnerText.Trim();
                    myUPD[4, 4] = KeyValues.currencyCode;
                    string currency = decimalCurrencyFormat;
                    // Unlike the body rows, the parsed amount is kept here and becomes the balance
                    // value.
                    decimal? val = Utilities.ParseDecimal(tr.SafeSelectSingleNode("td[6]/table/tbody/tr/td[1]").InnerText, ref currency);
                    myUPD[8, 1] = contact.UserID;
                    myUPD[9, 1] = currency;
                    if (string.IsNullOrEmpty(sumMatch.Groups[1].Value))
                    {
                        myUPD[2, 1] = sumMatch.Groups[2].Value;
                    }
                    else
                    {
                        myUPD[2, 1] = sumMatch.Groups[1].Value;
                        myUPD[3, 1] = sumMatch.Groups[2].Value;
                    }
                    myUPD[5, 1] = tr.SafeSelectSingleNode("td[4]").InnerText.Trim();
                    // Footer rows get the full transaction list, including HKSAL and HKCCS.
                    Utilities.AppendTransactionsToUpd(myUPD, HKKAZtypeList);
                    transHKVVB.ResponseSegments.Add(myUPD);
                    /////
                    BACSegment saldo = new BACSegment(BACSegmentNames.HISAL, 6);
                    // The balance segment reuses the account number, field 5 and the currency from
                    // the UPD just built, together with the contact's bank code.
                    saldo[1, 1] = myUPD[4, 1];
                    saldo[1, 4] = KeyValues.currencyCode;
                    saldo[1, 7] = contact.BankCode;
                    saldo[5, 1] = myUPD[5, 1];
                    saldo[6, 4] = val;
                    // A negative amount gets the loan marker. A null val compares false, so a
                    // missing amount gets the balance marker.
                    saldo[6, 2] = val < 0 ? KeyValues.loanMarkerCode : KeyValues.balanceMarkerCode;
                    saldo[6, 1] = myUPD[9, 1];
                    // Uses today's local date, not a date read from the page.
                    saldo[6, 3] = DateTime.Today;
                    // HISAL segments are collected in balanceSegments, not added to this transaction's
                    // response.
                    balanceSegments.Add(saldo);

                }
            }
        }

        /// <summary>
        /// process HKKAZ-Segment
        /// </summary>
        /// <param name="bpdSegment">BPD-segment</param>
        /// <param name="executingAccount">the account with which the transaction will be executed</param>
        /// <param name="transaction">the transaction-object</param>
        /// <param name="allAccounts">true if all accounts should be excuted at once</param>
        /// <param name="startDate">starting date of requested movements</param>
        /// <param name="endDate">ending date of requested movements</param>
        protected override void ExecuteHKKAZ(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool allAccounts, DateTime startDate, DateTime endDate)
        {
            // Stays null unless a response with a CSV content type passes through postHandler. It
            // is checked after the download.
            string csvDocumentContent = null;
            FormFields exportForm = new UrlEncodedFormFields(System.Text.Encoding.UTF8);

            // Selects the account by its number in the hidden select of the account combo box.
            exportForm["ctlKontoauswahlKontoumsaetze:ctlFilteredComboBoxKontoauswahlKontoumsaetze_hiddenSelect"] = executingAccount.AccountNumber;
            // MinValue means no start date was given. The start then becomes now minus the day
            // count from the BPD movement parameters. Example: a value of 90 gives a start date 90
            // days back.
            if (startDate == DateTime.MinValue)
            {
                startDate = DateTime.Now.AddDays(-(int)contact.BankData.FindBest(BPDParameters.movementDays)[Tools.DE_MAXTIME_Param, Tools.DE_DELTADAYS]);
            }
            if (endDate == DateTime.MinValue)
            {
                endDate = DateTime.Now;
            }
            // Both dates are sent as day.month.year with two-digit day and month, so the 5th day
            // of the 3rd month is written "05.03." followed by the four-digit year.
            exportForm["ctlKontoauswahlKontoumsaetze$ctlDatepickerDatumVon2$j_idt19"] = startDate.ToString("dd.MM.yyyy");
            exportForm["ctlKontoauswahlKontoumsaetze$ctlDatepickerDatumBis2$j_idt19"] = endDate.ToString("dd.MM.yyyy");
            /////
            currentDoc = Post(exportForm, "ctlKontoauswahlKontoumsaetze$j_idt145");
            // Reads the body only when the Content-Type is exactly application/csv or text/csv,
            // ignoring case. A value with extra parameters such as a charset does not match. The
            // body is decoded as ISO-8859-1 and is also written to the trace buffer.
            PostResponseHandler postHandler = delegate(BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder traceBuffer)
            {
                if (response.ContentType.ToLower().Equals("application/csv") || response.ContentType.ToLower().Equals("text/csv"))
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("ISO-8859-1"));
                    csvDocumentContent = reader.ReadToEnd();
                    CryptoTrace.AppendNameValueCrLf(traceBuffer, "Content-Type", response.ContentType, false);
                    CryptoTrace.AppendNameValueCrLf(traceBuffer, "Content", csvDocumentContent, true);
                }
            };
            /////
            try
            {
                PostResponse += postHandler;
                // The export link is loaded only while the handler is attached. The page that Load
                // returns is not kept, because the CSV text is taken from the response inside the
                // handler.
                HtmlNode exportNode = currentDoc.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/form[@id='ctlKontoauswahlKontoumsaetze']/div/div[@id='hauptbereich']/div[@class='outlinenavi']/div[@id='export']/a");
                Load(exportNode);
            }
            finally
            {
                PostResponse -= postHandler;
            }
            // Without a captured CSV body the transaction is aborted before any parsing.
            if (csvDocumentContent == null)
            {
                throw new KeyValueException(scraperExceptionDescription, "Umsätze konnten nicht aus Bank heruntergeladen werden", "Transaktion wird abgebrochen.");
            }

            CsvDocument csvDocument = new CsvDocument();
            // Uses a semicolon as the column separator, "|" as the row separator, and the first
            // line as column names.
            csvDocument.DelimiterCharacter = char.Parse(";");
            csvDocument.NewLineSeparator = "|";
            csvDocument.OptionColumnsInFirstLine = true;
            csvDocument.Load(csvDocumentContent);
            /////
            if (csvDocument.Rows.Count == 0)
            {
                // An export with no data rows is an error, not an empty statement.
                throw new KeyValueException(scraperExceptionDescription, "Es wurden keine Umsätze heruntergeladen");
            }
            BACSwiftStatement swiftStatement = new BACSwiftStatement();
            /////
            swiftStatement.AccountIdentificationCode = executingAccount.BankCode + "/" + executingAccount.AccountNumber;
            swiftStatement.StatementNumber = "Mt940 der sB";
            swiftStatement.TransactionReferenceNumber = "STARTUMS";
            /////
            FillStatement(ExtractMovements(swiftStatement, csvDocument), swiftStatement, startDate, endDate);
            /////
            BACSegment result = new BACSegment("HIKAZ", bpdSegment.Version);
            // The filled statement goes into field 2 of a HIKAZ segment that takes its version
            // from the BPD segment.
            result[2, 1] = swiftStatement;
            transaction.ResponseSegments.Add(result);
        }

        /// <summary>
        /// extract movements from parsed staement file
        /// </summary>
        /// <param name="swiftStatement"></param>
        /// <param name="swiftStatementDocument"></param>
        /// <returns></returns>
        private List<BACSwiftStatementLine> ExtractMovements(BACSwiftStatement swiftStatement, CsvDocument swiftStatementDocument)
        {
            // Movements are inserted at the front of the list, so the list ends up in the reverse
            // of the CSV row order.
            List<BACSwiftStatementLine> result = new List<BACSwiftStatementLine>();
            /////
            int row = 0;
            foreach (ArrayList Line in swiftStatementDocument.Rows)
            {
                // Skips the first three rows (0, 1 and 2). row is only increased on skipped rows,
                // so it stays at 3 for every later row.
                if (row <= 2)
                {
                    ++row;
                    continue;
                }
                /////
                string CurrencyCode = "";
                BACSwiftStatementLine swiftStatementLine = new BACSwiftStatementLine(swiftStatement);
                /////
                if (Line[0].ToString().Contains("Alter Kontostand:"))
                {
                    // The "Alter Kontostand:" row ends the reading. Its second column is parsed
                    // with its currency. Example: an old balance of 100.00 with movements of
                    // -20.00 and +5.00 gives a closing balance of 85.00.
                    decimal? OldBalanceAmount = Utilities.ParseDecimal(Line[1].ToString(), ref CurrencyCode);
                    // The old balance is the last row, the balance before the movements read
                    // above, so the closing balance is the old balance plus their amounts.
                    swiftStatement.ClosingBalanceAmount = OldBalanceAmount.Value;
                    foreach (BACSwiftStatementLine movement in result)
                    {
                        swiftStatement.ClosingBalanceAmount += movement.Amount;
                    }
                    swiftStatement.ClosingBalanceCurrencyCode = CurrencyCode;
                    break;
                }
                /////
                swiftStatementLine.ValidityDate = Utilities.ParseDate(Line[0].ToString()).Value;
                swiftStatementLine.EntryDate = Utilities.ParseDate(Line[1].ToString()).Value;
                swiftStatementLine.BusinessTransactionText = Line[2].ToString();
                /////
                string purpose = Line[3].ToString();
                swiftStatementLine.PurposeLines.Add(purpose);
                /////
                decimal? MovementAmount = Utilities.ParseDecimal(Line[4].ToString());
                /////
                if (!MovementAmount.HasValue)
                {
                    // A row without a parsable amount aborts the whole extraction.
                    throw new PairException("Gebuchter Betrag nicht gefunden");
                }
                /////
                swiftStatementLine.Amount = MovementAmount.Value;
                /////
                swiftStatementLine.CurrencyCode = Line[5].ToString();
                // Type and reference are fixed. The business code is 51 for amounts of zero or
                // more and 20 for negative amounts, so 0.00 gets 51.
                swiftStatementLine.TransactionType = "NTRF";
                swiftStatementLine.CustomerReference = "NONREF";
                swiftStatementLine.BusinessTransactionCode = (MovementAmount.Value >= 0) ? 51 : 20;
                /////
                result.Insert(0, swiftStatementLine);
                /////
                if (Line[0].ToString().Contains("Alter Kontostand:"))
                {
                    decimal? NewBalanceAmount = Utilities.ParseDecimal(Line[2].ToString(), ref CurrencyCode);
                    swiftStatement.ClosingBalanceAmount = NewBalanceAmount.Value;
                    swiftStatement.ClosingBalanceCurrencyCode = CurrencyCode;
                    /////
                    break;
                }
            }
            /////
            return result;
        }




        /// <summary>
        /// process HKWPD-Segment
        /// </summary>
        /// <param name="bpdSegment">BPD-segment</param>
        /// <param name="executingAccount">the account with which the transaction will be executed</param>
        /// <param name="transaction">the transaction-object</param>
        protected override void ExecuteHKWPD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            // Only a full, current holdings list is supported. An order that sets a date (field
            // 2), a security type (field 3) or a maximum entry count (field 4) is rejected.
            BACSegment AuftragsSegment = transaction.OrderSegment;
            if (AuftragsSegment[2, 1] != null)
            {
                throw new KeyValueException(scraperExceptionDescription, "Anzeige nach Datum nicht verfügbar");
            }
            if (AuftragsSegment[3, 1] != null)
            {
                throw new KeyValueException(scraperExceptionDescription, "Wertpapierart wird nicht unterstützt");
            }
            /////
            if (AuftragsSegment[4, 1] != null)
            {
                throw new KeyValueException(scraperExceptionDescription, "Maximalanzahl der Einträge wird nicht unterstützt");
            }
            /////
            BACSegment HIWPD = new BACSegment("HIWPD", bpdSegment.Version);
            // BPD version 4 selects MT536. Every other version selects MT535.
            BACSwiftStatementOfHoldings.SwiftTypes version = bpdSegment.Version == 4 ? BACSwiftStatementOfHoldings.SwiftTypes.MT536 : BACSwiftStatementOfHoldings.SwiftTypes.MT535;
            // Expects currentDoc to show the product details of this account. The extraction
            // navigates on from there and replaces currentDoc.
            BACSwiftStatementOfHoldings swiftStatementOfHoldings = ExtractSwiftStatementOfHoldings(currentDoc, executingAccount, version);
            //////
            HIWPD[2, 1] = swiftStatementOfHoldings;
            transaction.ResponseSegments.Add(HIWPD);
            /////
            if (swiftStatementOfHoldings.StatementOfHoldingsEntries.Count == 0)
            {
                // With no positions, the 0010 acknowledgement also carries a 3040 "no position"
                // note.
                transaction.Acknowledgement = Acknowledgement("0010", new string[,] { { "0010", "Nachricht entgegengenommen" }, { "3040", "Keine Depotposition vorhanden" } });
            }
            else
            {
                transaction.Acknowledgement = Acknowledgement("0010", "0010", "Nachricht entgegengenommen");
            }
        }

        /// <summary>
        /// Extract SwiftStatementOfHoldings
        /// </summary>
        private BACSwiftStatementOfHoldings ExtractSwiftStatementOfHoldings(HtmlDocument aDocument, BACAccount aBACAccount, BACSwiftStatementOfHoldings.SwiftTypes version)
        {
            BACSwiftStatementOfHoldings HoldingsStatement = new BACSwiftStatementOfHoldings(version);
            HoldingsStatement.PageNumber = "1/1";
            // Tracks the latest price date seen. It stays MinValue when no date is parsed, and the
            // statement period then falls back to now.
            DateTime MaxDate = DateTime.MinValue;
            HoldingsStatement.SafekeepingAccount = aBACAccount.BankCode + "/" + aBACAccount.AccountNumber;
            // An alert in the form means there is nothing to read. The statement comes back empty,
            // dated now, and no further page is loaded.
            if (aDocument.DocumentNode.SelectSingleNode(@"/html/body/form/fieldset/div/dl/dd[contains(@class,'form-alert')]") != null)
            {
                HoldingsStatement.StatementPeriod = System.DateTime.Now;
                return HoldingsStatement;
            }
            // Follows the holdings link inside the product-details block whose id ends with this
            // account's number.
            currentDoc = Load(HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//div[@id='Produktdetails_" + aBACAccount.AccountNumber + "']/div[@class='produktdetails-action']/a[@class='anlage-bestand']"));
            CheckError(currentDoc);

            // When this element is on the page, it is treated as a depot without positions and an
            // empty statement dated now is returned.
            if (currentDoc.GetElementbyId("positionsuebersicht_pb1") != null)
            {
                HoldingsStatement.StatementPeriod = System.DateTime.Now;
                return HoldingsStatement;
            }

            // Loads the table view. If the header offers a positions link, that page is loaded as
            // well before the rows are read.
            currentDoc = Load(HtmlWebScraper.SafeGetElementById(currentDoc, "tabelle"));
            CheckError(currentDoc);


            HtmlNode positions = currentDoc.DocumentNode.SelectSingleNode("/html/body/form/div[2]/table/thead/tr/td[@name='Positionen']");
            if (positions != null)
            {
                currentDoc = Load(positions);
                CheckError(currentDoc);
            }

            foreach (HtmlNode position in currentDoc.SafeSelectNodes("/html/body/form/div[2]/table/tbody/tr"))
            {
                BACSwiftStatementOfHoldingsEntry oEntry = new BACSwiftStatementOfHoldingsEntry(HoldingsStatement);
                // Columns: 1 name (trimmed), 2 ISIN (untrimmed), 3 market value with currency, 4
                // quantity, 5 blocked quantity, 6 unit price with currency, 7 cost price.
                oEntry.IdentificationOfSecurities = position.SafeSelectSingleNode("td[1]").InnerText.Trim();
                oEntry.ISIN = position.SafeSelectSingleNode("td[2]").InnerText;
                string CurCode = "";
                decimal? MarketValueSumme = Utilities.ParseDecimal(position.SafeSelectSingleNode("td[3]").InnerText, ref CurCode);
                // A euro sign is mapped to EUR. A market value in EUR marks the balances as FAMT,
                // every other currency as UNIT.
                if (CurCode == "€")
                {
                    CurCode = "EUR";
                }
                string BalanceUnits = CurCode == "EUR" ? "FAMT" : "UNIT";
                oEntry.SetValue(CurCode, MarketValueSumme.Value);
                // Only the first space-separated token is parsed. Example: "150 Stk." gives 150. A
                // missing quantity aborts the statement.
                decimal? Quantity = Utilities.ParseDecimal(position.SafeSelectSingleNode("td[4]").InnerText.Split(' ')[0]);
                if (!Quantity.HasValue)
                {
                    throw new PairException("Stückzahl nicht gefunden");
                }
                oEntry.SecuritiesQuantity = Quantity.Value;
                decimal? BlockedSum = Utilities.ParseDecimal(position.SafeSelectSingleNode("td[5]").InnerText, ref CurCode);
                if (BlockedSum.HasValue)
                {
                    oEntry.BlockedSecuritiesQuantity = BlockedSum.Value;
                }
                BACSwiftStatementOfHoldingsSubentry oSub =
                new BACSwiftStatementOfHoldingsSubentry();

                // With a blocked amount there is always a BC1/3RD subentry, plus a BC0/REG
                // subentry for the rest when something is left. Example: quantity 100 and blocked
                // 30 give 30 and 70, while blocked 100 gives only the BC1 entry. Without a blocked
                // amount there is one BC0/REG subentry that always uses UNIT.
                if (BlockedSum.HasValue)
                {
                    oSub.SetBalance("BC1", BalanceUnits, "3RD", BlockedSum.Value);
                    oEntry.AddSubentry(oSub);
                    if (Quantity.Value > BlockedSum.Value)
                    {
                        oSub = new BACSwiftStatementOfHoldingsSubentry();
                        oSub.SetBalance("BC0", BalanceUnits, "REG", Quantity.Value - BlockedSum.Value);
                        oEntry.AddSubentry(oSub);
                    }

                }
                else
                {
                    oSub.SetBalance("BC0", "UNIT", "REG", Quantity.Value);
                    oEntry.AddSubentry(oSub);
                }
                // The price text is split at spaces. Example: "12,34 €" gives the amount from
                // "12,34" and the currency EUR. With a single token the currency is empty, and
                // when parsing fails no price is set.
                string[] unitPriceParts = position.SafeSelectSingleNode("td[6]").InnerText.Split(' ');
                decimal? UnitPrice = Utilities.ParseDecimal(unitPriceParts[0]);
                string UnitPriceCurCode = unitPriceParts.Length > 1 ? unitPriceParts[1] : "";
                if (UnitPriceCurCode == "€")
                {
                    UnitPriceCurCode = "EUR";
                }
                if (UnitPrice.HasValue)
                {
                    oEntry.PricePerUnitQualifier = "MRKT";
                    oEntry.PricePerUnitAmount = UnitPrice.Value;
                    oEntry.PricePerUnitCurrencyCode = UnitPriceCurCode;
                }
                // The path starts with "//", so it is searched in the whole document, not in this
                // row. Every entry therefore gets the same date, parsed with
                // HtmlWebScraper.culture.
                if (DateTime.TryParse(position.SafeSelectSingleNode("//body/form/div[@id='produktdetails']//dd[@data-bind='zeitpunktAenderung']").InnerText,
                                        HtmlWebScraper.culture, DateTimeStyles.None, out DateTime DateOfMarketValue))
                {
                    oEntry.DateOfPrice = DateOfMarketValue;
                    if (DateOfMarketValue > MaxDate)
                    {
                        MaxDate = DateOfMarketValue;
                    }
                }
                string CostPriceCurCode = "";

                // The cost price and its currency are set only when column 7 parses.
                decimal? CostPriceValue = Utilities.ParseDecimal(position.SafeSelectSingleNode("td[7]").InnerText, ref CostPriceCurCode);
                if (CostPriceValue.HasValue)
                {
                    oEntry.CostPriceValue = CostPriceValue.Value;
                    oEntry.CostPriceCurrency = CostPriceCurCode;
                }
                HoldingsStatement.StatementOfHoldingsEntries.Add(oEntry);
            }
            /////
            string CurrencyCode = "";
            // The total depot value comes from a fixed element id and is required. If it is
            // missing, the whole statement fails.
            decimal? finalValue = Utilities.ParseDecimal(HtmlWebScraper.SafeGetElementById(currentDoc, "HauptPortfolio_summeGesamtDepotBewertung").InnerText, ref CurrencyCode);
            if (!finalValue.HasValue)
            {
                throw new PairException("Gesamtwert nicht gefunden");
            }
            HoldingsStatement.SetFinalValue(CurrencyCode, finalValue.Value);
            // The period is the latest price date found, or now when none was parsed.
            HoldingsStatement.StatementPeriod = MaxDate > DateTime.MinValue ? MaxDate : DateTime.Now;
            /////
            return HoldingsStatement;
        }



        /// <summary>
        /// process HKCCS-Segment
        /// </summary>
        /// <param name="bpdSegment">BPD-segment</param>
        /// <param name="executingAccount">the account with which the transaction will be executed</param>
        /// <param name="transaction">the transaction-object</param>
        /// <param name="sepaMessage">sepaMessage with SEPA document</param>
        protected override void ExecuteHKCCS(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage)
        {
            // Opens the transfer page with a millisecond timestamp in the query. Only the first
            // order of the SEPA message is used.
            currentDoc = Load(loginUrl + "dbbrokerservice/kontouebersicht.do?event=ueberweisung&ts=" + GetUnixTimeMilliseconds());
            BACSepaOrder order = sepaMessage.Orders[0];
            // Sender-Account
            string postBackId;
            // The onclick script of the menu's left button is kept as the postback script. Before
            // the Post it is copied into the onchange attribute of the menu node.
            postBackId = currentDoc.DocumentNode.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@class='inlinenavi']/div[@class='auswahlklappmenu_outer']/ul/li[@class='auswahlklappmenu_leftknopf']").GetAttributeValue("onclick", "");
            accSender = executingAccount.AccountNumber;
            HtmlNode node = currentDoc.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@class='inlinenavi']/div[@class='auswahlklappmenu_outer']/ul/li[@id='auswahlklappmenu_ursprungskonto']/ul[@class='auswahlklappmenu_ausgeklappt']");
            HtmlSelectBox kontoauswahlAuftraggeber = new HtmlSelectBox(node.SafeSelectSingleNode("select[@name='ueberweisung:ctlupkontokorrentform7:ctlseldepotauswahlform7_hiddenSelect']"));
            HtmlNodeCollection accOptions = node.SafeSelectNodes("ul/li");
            bool result = false;
            foreach (HtmlNode option in accOptions)
            {
                // The sender account must equal an option value exactly. The choice is then made
                // through the hidden select box.
                if (option.GetAttributeValue("value", "").Equals(accSender))
                {
                    kontoauswahlAuftraggeber.SelectOption(accSender);
                    result = true;
                    break;
                }
            }
            if (!result)
            {
                throw new KeyValueException(scraperExceptionDescription, "Sender-Konto nicht gefunden");
            }
            // PostBack for sender-account
            node.SetAttributeValue("onchange", postBackId);
            // First postback: submits the sender. Every node lookup after this runs on the
            // returned page.
            currentDoc = Post(currentDoc);
            // Recipient-Account
            node = currentDoc.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@class='inlinenavi']/div[@class='auswahlklappmenu_outer']/ul/li[@id='auswahlklappmenu_ursprungskonto']/ul[@class='auswahlklappmenu_ausgeklappt']");
            postBackId = currentDoc.DocumentNode.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@class='inlinenavi']/div[@class='auswahlklappmenu_outer']/ul/li[@class='auswahlklappmenu_rightknopf']").GetAttributeValue("onclick", "");
            // The recipient is identified by the order's IBAN. Matching is described at the loop
            // below.
            accRecipient = order.ToAccount.IBAN;
            HtmlSelectBox empfaengerAuswahl = new HtmlSelectBox(node.SafeSelectSingleNode("select[@name='ueberweisung:ctlempfaengerformMuelleinblenden:ctlseldepotauswahlempfaengerformMueleinblenden_hiddenSelect']"));

            HtmlNodeCollection empfaengerOptions = currentDoc.DocumentNode.SafeSelectNodes(
                "/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@class='inlinenavi']/div[@class='auswahlklappmenu_outer']/ul/li[@id='auswahlklappmenu_ziel']/ul[@class='auswahlklappmenu_ausgeklappt']/li");
            result = false;
            foreach (HtmlNode option in empfaengerOptions)
            {
                string optionIBAN = option.GetAttributeValue("value", "");
                // Site options are matched by suffix of the order IBAN, so an option that holds
                // only the trailing account number still matches. An option without a value (a
                // placeholder) matches no IBAN.
                if (optionIBAN.Length > 0 && accRecipient.EndsWith(optionIBAN))
                {
                    empfaengerAuswahl.SelectOption(optionIBAN);
                    result = true;
                    break;
                }
            }
            if (!result)
            {
                throw new KeyValueException(scraperExceptionDescription, "Empfänger-Konto nicht gefunden");
            }
            // Amount
            if (order.Amount <= 0)
            {
                // Zero and negative amounts are rejected before the amount field is filled.
                throw new KeyValueException(scraperExceptionDescription, "Bitte geben Sie einen positiven Betrag ein.");
            }
            // decimal.ToString() uses the current culture, so 12.5 becomes "12.5" or "12,5"
            // depending on the machine's settings.
            amount = order.Amount.ToString();
            // The XPath starts with "/", so it is evaluated from the document root even though it
            // is called on node.
            node.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='epaginhalt']/div[@id='wrapper']/div[@id='kopfdetail']/div[2]/div[@id='kopfdetaildepots']/div[@id='EingabeBetrag']/div[@id='Betrag']/input[@id='betragsfeld']").SetAttributeValue("value", amount);
            // PostBack for recipient-account and amount
            node.SetAttributeValue("onchange", postBackId);
            // Second postback: submits the recipient and the amount together.
            currentDoc = Post(currentDoc);
            // Purpose line 1
            node = currentDoc.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@class='inlinenavi']/div[@class='auswahlklappmenu_outer']/ul/li[@id='auswahlklappmenu_ursprungskonto']/ul[@class='auswahlklappmenu_ausgeklappt']");
            postBackId = currentDoc.DocumentNode.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@id='verwendungszweckzeile1']/div[@class='EingabeVerwendungszweck']/ul/li[@class='auswahlklappmenu_button']").GetAttributeValue("onclick", "");
            purpose1 = order.Purpose;
            purpose2 = "";
            if (purpose1.Length > 54)
            {
                throw new KeyValueException(scraperExceptionDescription, "Der Verwendungszweck darf nicht länger als 54 Zeichen sein");
            }
            if (purpose1.Length > 27)
            {
                purpose1 = order.Purpose.Substring(0, 27);
                purpose2 = order.Purpose.Substring(27);
            }
            node.SelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/div[@id='verwendungszweck']/span[@id='verwendungszweck_1']/input[@id='verwendungszweck_dbuvz01']").SetAttributeValue("value", purpose1);
            // Purpose line 2
            node.SelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/div[@id='verwendungszweck']/span[@id='verwendungszweck_2']/input[@id='verwendungszweck_dbuvz02']").SetAttributeValue("value", purpose2);
            // PostBack for purpose lines
            node.SetAttributeValue("onchange", postBackId);
            // Third postback: submits both purpose lines. The reply is expected to be the summary
            // page that GetTAN and FinishTwoStepTransactionImpl read.
            currentDoc = Post(currentDoc);
            // Check for eventual error message
            HtmlNode errorNode = currentDoc.DocumentNode.SelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/form[@id='ueberweisung_summary']/ol/li/span");
            // A text in the summary's error list aborts the transfer with the part that
            // extractErrMsg cuts out of it.
            string errorMessage = errorNode != null ? errorNode.InnerText : "";
            if (!string.IsNullOrEmpty(errorMessage))
            {
                string extErrMsg = extractErrMsg(errorMessage);
                throw new KeyValueException(scraperExceptionDescription, extErrMsg);
            }
            bool interrupt = false;
            // Asks the user for the TAN and then completes the transfer with it on the summary
            // page now in currentDoc.
            BACSecureString TAN = GetTAN(transaction, interrupt);
            if (!interrupt)
            {
                FinishTwoStepTransaction(transaction.Message, TAN);
            }
        }

        /// <summary>
        /// gets the TAN, when necessary
        /// </summary>
        /// <param name="transaction">the current transaction</param>
        /// <param name="interrupt">whether the transaction is interrupted</param>
        private BACSecureString GetTAN(BACTransaction transaction, bool interrupt)
        {
            BACSegment orderSegment = transaction.OrderSegment;
            /////
            BACChallengeResponseData Data = new BACChallengeResponseData();
            /////
            string cldid = currentDoc.DocumentNode.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/form[@id='ueberweisung_summary']/input[@type='hidden']").GetAttributeValue("value", "");
            Data.Challenge = "Challenge: " + cldid;
            /////
            Data.ChallengeTimestamp = DateTime.Now;
            /////
            BACTwoStepProcedure twoStepProcedure = new BACTwoStepProcedure();
            twoStepProcedure.Name = "Brokerservice";
            /////
            BACBanking.DialogDataProvider.RunInMainThread(new BACDialogDataProvider.Action(delegate
            {
                // The TAN dialog runs on the main thread. A cancel throws from inside the
                // delegate.
                if (BACBanking.DialogDataProvider.QueryTAN(IntPtr.Zero, contact, Data, twoStepProcedure, orderSegment) == BACDialogResults.Cancel)
                {
                    throw new KeyValueException(scraperExceptionDescription, "Die TAN-Eingabe wurde abgebrochen.");
                }
            }), null);
            /////
            int myTAN;
            // The TAN must parse as a 32-bit integer. Example: "123456" passes, while "12a456" or
            // an empty entry aborts. The value returned is the TAN stored in contact, not the
            // parsed number.
            if (!int.TryParse(contact.GetTan().GetPlainString(), out myTAN))
            {
                throw new KeyValueException("Cancel", "Die Transaktion wurde nicht ausgeführt.");
            }
            /////
            return contact.GetTan();
        }

        /// <summary>
        /// Final execution of the external transaction with TAN
        /// </summary>
        /// <param name="aMessage">BACMessage</param>
        /// <param name="sTan">TAN</param>
        /// <returns></returns>
        public override BACMessage FinishTwoStepTransactionImpl(BACMessage aMessage, BACSecureString sTan)
        {
            currentDoc.DocumentNode.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/form[@id='ueberweisung_summary']/fieldset/dl/dd/div/div[@class='verifikation']/div[@class='veriflowbox']/span[2]/input[@type='password']").GetAttributeValue("value", "");
            currentDoc.DocumentNode.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/form[@id='ueberweisung_summary']/fieldset/dl/dd/div/div[@class='verifikation']/label[@class='iconhilfe']").GetAttributeValue("value", "");
            // Reads the challenge ID from the summary form. The TAN is then entered on this same
            // page.
            string challengeId = currentDoc.DocumentNode.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/form[@id='ueberweisung_summary']/input[@type='hidden']").GetAttributeValue("value", "");
            /////
            HtmlNode node = currentDoc.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@class='inlinenavi']/div[@class='auswahlklappmenu_outer']/ul/li[@id='auswahlklappmenu_ursprungskonto']/ul[@class='auswahlklappmenu_ausgeklappt']");
            // The TAN is posted in the security-data input (the summary's challenge ID goes with
            // the page's fields) together with the postback script of the purpose button.
            node.SafeSelectSingleNode("span[@class='sicherheitsdaten']/input").SetAttributeValue("value", sTan.GetPlainString());
            // Reuses the purpose button's onclick script as the postback script, in the same way
            // as ExecuteHKCCS.
            string postBackId = currentDoc.DocumentNode.SafeSelectSingleNode("/html/body/div[@id='main']/div[@id='densomain']/div[@id='navi']/form[@id='ueberweisung']/div[@id='verwendungszweckzeile1']/div[@class='EingabeVerwendungszweck']/ul/li[@class='auswahlklappmenu_button']").GetAttributeValue("onclick", "");
            node.SetAttributeValue("onchange", postBackId);
            currentDoc = Post(currentDoc);
            string sToken = "Ihre Überweisung wurde erfolgreich ausgeführt";
            // Without this text on the answer the bank has not carried out the transfer.
            if (!currentDoc.DocumentNode.InnerText.Contains(sToken))
            {
                CheckError(currentDoc);
                throw new KeyValueException(scraperExceptionDescription, "Die Transaktion wurde nicht ausgeführt.");
            }
            // After a successful transfer the message is evaluated. A status below 3000 gives 9000
            // with 0010, below 9000 gives 9000 with 3090, and anything higher gives the failure
            // text. Example: 3040 leads to 3090.
            aMessage.Transactions[0].Acknowledgement = Acknowledgement("0010", "0010", sToken);
            BACEvaluateResult evaluateResult = aMessage.Evaluate();
            if (evaluateResult.GetStatusCode() < 3000)
            {
                aMessage.Acknowledgement = Acknowledgement("9000", "0010", "Vorgang erfolgreich abgeschlossen");
            }
            else if (evaluateResult.GetStatusCode() < 9000)
            {
                aMessage.Acknowledgement = Acknowledgement("9000", "3090", "Bitte zum Nachdruck schliessen");
            }
            else
            {
                aMessage.Acknowledgement = Acknowledgement("9000", "PayPortfHS_Sepa_Out_B", "Transaktion erfolglos");
            }
            return aMessage;
        }

        /// <summary>
        /// Returns the text between "ungültig:" and the next period, including a leading space.
        /// Example: "Feld ungültig: IBAN falsch. Weiter" gives " IBAN falsch". When the token is
        /// missing or starts the text (index 0), the result is empty.
        /// </summary>
        private string extractErrMsg(string originalErrorMsg)
        {
            string msg = "";
            string errorToken = "ungültig:";
            int errorIndex = originalErrorMsg.IndexOf(errorToken);
            if (errorIndex > 0)
            {
                errorIndex += errorToken.Length;
                int endIndex = originalErrorMsg.IndexOf(".", errorIndex);
                msg = originalErrorMsg.Substring(errorIndex, endIndex - errorIndex);
            }
            return msg;
        }




        #endregion overridden methods

        #region helper methods

        /// <summary>
        /// check for error on page
        /// </summary>
        /// <param name="aDocument">document to check</param>
        /// <exception cref="KeyValueException">when error found on page</exception>
        private void CheckError(HtmlDocument aDocument)
        {
            // The checks run in order and the first match throws. This box gives a general
            // message, with the decoded box text as detail.
            HtmlNode ErrNode = aDocument.DocumentNode.SelectSingleNode("//section[@id='ctlError_ctlBootstrapErrorApplicationMessageToggle']/div[@class='alert alert-error in']");
            if (ErrNode != null)
            {
                throw new KeyValueException(scraperExceptionDescription, "Die Bank konnte wegen eines technischen Fehlers Ihren Auftrag nicht verarbeiten.", Utilities.HtmlDecode(ErrNode.InnerText.Trim()));
            }

            // Three fallbacks for one error element. A text about accounts that cannot be traded
            // right now gets its own fixed message; any other text is passed on trimmed.
            ErrNode = aDocument.DocumentNode.SelectSingleNode("//section[@class='alert alert-error']/div");
            if (ErrNode == null)
            {
                ErrNode = aDocument.DocumentNode.SelectSingleNode("//section[contains(@class, 'alert alert-error in')]");
            }
            if (ErrNode == null)
            {
                ErrNode = aDocument.DocumentNode.SelectSingleNode("//div/span[@class='error-msg']");
            }
            if (ErrNode != null)
            {
                if (ErrNode.InnerText.Contains("ausgewählten Konten zum aktuellen Zeitpunkt nicht gehandelt werden"))
                {
                    throw new KeyValueException("https://www.draratia-brokerservice.de/", "Auf dem ausgewählten Konten kann zum aktuellen Zeitpunkt nicht gehandelt werden.");
                }
                else
                {
                    throw new KeyValueException(scraperExceptionDescription, ErrNode.InnerText.Trim());
                }
            }

            // Climbs to the nearest div or fieldset ancestor and cleans its text: newlines and
            // tabs removed, carriage returns turned into spaces, the back-link text dropped. The
            // cleaned text is only traced; the exception carries a general message.
            HtmlNode ErrNode2 = aDocument.DocumentNode.SelectSingleNode("//div[@class='alert alert-error in']");
            if (ErrNode2 != null)
            {
                HtmlNode possibleDivP = ErrNode2;
                do
                {
                    possibleDivP = possibleDivP.ParentNode;
                } while ((possibleDivP != null) && (!(possibleDivP.Name.Equals("div") || (possibleDivP.Name.Equals("fieldset")))));

                string humanMessage = VELSAFEN.Net.Tools.HtmlDecode(possibleDivP != null ? possibleDivP.InnerText : aDocument.DocumentNode.InnerText)
                    .Replace("\n", "")
                    .Replace("\t", "")
                    .Replace("\r", " ")
                    .Replace("Zurück zur vorherigen Seite", "")
                    .Trim();
                if (Ticket != null)
                {
                    Ticket.Trace(BACMonitorTraceLevel.DataError, "soft error = " + humanMessage + " not implemented, please review and inform bank");
                }
                throw new KeyValueException(scraperExceptionDescription, "Die Bank konnte wegen eines technischen Fehlers Ihren Auftrag nicht verarbeiten.");
            }

            // Not an error: when this input contains the purchase-limit text, a different page is
            // loaded. This replaces currentDoc, not the aDocument passed in, so a caller that
            // passed currentDoc continues on the new page.
            var ErrNode3 = aDocument.DocumentNode.SelectSingleNode("//input[@name='logout.页dethaelters']");
            if (ErrNode3 != null && ErrNode3.InnerText.Contains("nur bis 1200,00 Euro gekaufte Wertpapiere"))
            {
                currentDoc = Load("https://www.draratia-brokerservice.de/dbbrokerservice/restricted/depotstudie.jsf");
            }
        }


        /// <summary>
        /// milliseconds since 1970-01-01 (UTC)
        /// </summary>
        private static long GetUnixTimeMilliseconds()
        {
            // Subtracts the fixed 1970-01-01 reference from the current UTC time. The fractional
            // milliseconds are cut off by the cast to long.
            return ((long)(DateTime.UtcNow - refTime).TotalMilliseconds);
        }

        #endregion helper methods

        #region fields

        private string loginUrl;
        /// <summary>
        /// Static, so all instances share it. The constructor refills it each time an instance is
        /// created.
        /// </summary>
        private static BACSegments SegmentsBPD = new BACSegments();
        private static Regex bancBalances = new Regex(@"([\d\.\,]+(?:\s+)?(?:EUR))");
        private static Regex nrex = new Regex(@"(?:Konto-Nr:\s+(0{5})?(\d*))");
        private static char[] charsToRemove = new char[] { '\r', '\n', ' ' };

        /// <summary>
        /// The currency seed passed to ParseDecimal for each account row in ProcessHKVVB.
        /// </summary>
        private static string decimalCurrencyFormat = "0.00";

        // the key of the scraper's own errors
        private const string scraperExceptionDescription = "dorteTia";
        // the transactions of the accounts in the table footer (with a balance) and of the body rows
        private static readonly string[] HKKAZtypeList = { "HKKAZ", "HKSAL", "HKCCS", "HKWPD" };
        /// <summary>
        /// The smaller list, given to body rows of the accounts table.
        /// </summary>
        private static readonly string[] HKKAZRestrictedTextList = { "HKKAZ", "HKWPD" };

        /// <summary>
        /// Unix epoch reference for GetUnixTimeMilliseconds.
        /// </summary>
        private static readonly DateTime refTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// Filled during ExecuteHKCCS with the last transfer's values and overwritten on every
        /// call.
        /// </summary>
        public string accSender;
        public string accRecipient;
        public string amount;
        public string purpose1;
        public string purpose2;

        /// <summary>
        /// parameters to send to Parameters dialog
        /// </summary>
        public override List<ParameterInfo> Parameters
        {
            // A new list is built on every get. Its single parameter, customerID, is read in Login
            // through security.getParameter. It must be 5 to 10 characters long and is shown
            // encrypted, but is not treated as a password.
            get
            {
                return new List<ParameterInfo>()
                {
                    new ParameterInfo()
                    {
                        ID = "customerID",
                        Name = "customerID",
                        Info = "Customer-ID",
                        Type = ParameterType.Text,
                        MinLength = 5,
                        MaxLength = 10,
                        ShowCrypted = true,
                        IsPassword = false
                    }
                };
            }
        }
        #endregion fields
    }
}
