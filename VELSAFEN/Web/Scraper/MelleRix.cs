/*
 * Logs a customer into a bank's web portal by scraping HTML with HtmlAgilityPack, then turns the
 * scraped pages into banking protocol segments: an account list (HIUPA plus one HIUPD per account)
 * and statements of holdings (HICSB carrying a SWIFT MT535 or MT571 object). Login follows
 * redirects by hand, checks each landing page for error markers, fills and posts the login form,
 * and captures a user token from an inline script. Later page loads go through LoadRedirectDoc,
 * which appends that token, so Login must succeed before any of them. Each step reads the page in
 * currentDoc and replaces it with the next one, so the order of calls decides which page later
 * XPath queries see.
 */
namespace VELSAFEN.Web.Scraper
{
    using VELSAFEN.Net;
    using MessageException = global::Errors.ProcessingException;
    using HtmlAgilityPack;
    using HtmlAgilityPackExtensions;
    using KeyValueException = global::ErrorDetails.DetailedException;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.RegularExpressions;
    using Swift = VELSAFEN.Net.Swift;

    /// <summary>
    /// This is the scraper for AlbeVik
    /// </summary>
    public class MelleRix : BACWebScraper
    {
        /// <summary>
        /// Holds the BPD segments retrieved for this scraper
        /// </summary>
        private static VELSAFEN.Net.BACSegments decodingBPDs = new VELSAFEN.Net.BACSegments();
        /// <summary>
        /// The user token of the current session
        /// </summary>
        private string userToken;
        /// <summary>
        /// Used to parse the current user token
        /// </summary>
        protected static Regex userTokenRegex = new Regex(@"\s*UserToken\s*:\s*""([^""]*)""");
        /// <summary>
        /// Whitespace characters
        /// </summary>
        private static readonly char[] whitespaceChars = new char[] { '\n', '\t', ' ' };

        /// <summary>
        /// Initializes the MelleRix class
        /// </summary>
        public MelleRix()
        {
            // Retrieve the BPDs of this scraper
            this.RetrieveBPDs(ref decodingBPDs);

            // Register "a" elements again as elements that are allowed to overlap with other elements
            HtmlNode.ElementsFlags.Remove("a");
            // ElementsFlags is a static dictionary shared by every HtmlAgilityPack parse in the
            // process; the preceding Remove keeps Add from throwing on a duplicate key when a
            // second instance is constructed, and CanOverlap lets overlapping "a" elements parse
            // without being closed early.
            HtmlNode.ElementsFlags.Add("a", HtmlElementFlag.CanOverlap);
        }

        #region Methods

        /// <summary>
        /// Checks servers's response for errors
        /// </summary>
        /// <returns>True if no error message has been found</returns>
        private bool HandleErrorMessages()
        {
            // Markers are checked in a fixed order and the first one found throws, so this method
            // never returns false: it either throws or returns true.
            var n = currentDoc.DocumentNode.SelectSingleNode(@"//*[@id=""Kapitel""]");
            if (n != null)
            {
                var c = n.InnerText;
                // A match here is reported as a credential problem (Password data type), with the
                // decoded, control-character-filtered page text as the detail.
                if (c.Contains("Fehlermeldungen"))
                {
                    // The detail text is rebuilt from the node's raw InnerText: it is HTML-decoded
                    // first and then filtered of control characters.
                    c = Utilities.GetControlCharFiltered(Utilities.HtmlDecode(n.InnerText));
                    throw new KeyValueException(BACMissingDataType.Password.ToString(), LocalizationStringResource.AlbeVik_LoginFailed, c);
                }
                else if (c.Contains("Sorry heute keine Umsaetze vorhanden") || c.Contains("Es ist ein Fehler") || c.Contains("zur Zeit nicht verfuegbar"))
                {
                    // These texts mark the service as unavailable rather than the credentials as
                    // wrong, so an internal processing error is raised instead of a password
                    // request.
                    throw new KeyValueException(LocalizationStringResource.AlbeVik_InternalProcessingError, LocalizationStringResource.AlbeVik_LoginFailed);
                }
                else if (c.Contains("Aufgrund technischer Probleme") && c.Contains("Statusmeldung"))
                {
                    throw new KeyValueException(LocalizationStringResource.AlbeVik_InternalProcessingError, LocalizationStringResource.AlbeVik_LoginFailed);
                }
            }

            // Any div whose class starts with "alert alert-", such as "alert alert-danger", is
            // taken as a login failure and mapped to the Password data type.
            n = currentDoc.DocumentNode.SelectSingleNode(@"//div[starts-with(@class,'alert alert-')]");
            if (n != null)
            {
                throw new KeyValueException(BACMissingDataType.Password.ToString(), LocalizationStringResource.AlbeVik_LoginFailed);
            }

            // The decoded, trimmed text of the matching strong element becomes the error message
            // itself.
            n = currentDoc.DocumentNode.SelectSingleNode(@"//strong[contains(.,'Willkommen')]");
            if (n != null)
            {
                throw new KeyValueException(BACMissingDataType.Password.ToString(), VELSAFEN.Net.Tools.HtmlDecode(n.InnerText).Trim());
            }

            n = currentDoc.DocumentNode.SelectSingleNode(@"//div[@class=""item wide""][@id=""error""]");
            if (n != null)
            {
                throw new KeyValueException(LocalizationStringResource.AlbeVik_InternalProcessingError, LocalizationStringResource.AlbeVik_LoginFailed);
            }

            // An element with class "Username" still on the page is reported as needing user
            // action, not as a wrong password.
            n = currentDoc.DocumentNode.SelectSingleNode(@"//*[@class=""Username""]");
            if (n != null)
            {
                throw new KeyValueException(LocalizationStringResource.AlbeVik_ActionNeeded, LocalizationStringResource.AlbeVik_LoginFailed);
            }

            return true;
        }

        /// <summary>
        /// Extracts the user token from the server sent script
        /// </summary>
        /// <returns>The user token</returns>
        protected string retrieveUserToken()
        {
            // The first text/javascript script in document order is searched, and the quoted value
            // after "UserToken:" is captured; for example, UserToken : "abc" yields abc. An empty
            // pair of quotes still matches and yields an empty token, which LoadRedirectDoc then
            // refuses.
            var userTokenMatch = userTokenRegex.Match(currentDoc.SafeSelectSingleNode("//script[@type='text/javascript']").InnerText);
            if (!userTokenMatch.Success)
            {
                throw new MessageException("AlbeVik is rejecting connections currently.");
            }

            return userTokenMatch.Groups[1].Value;
        }

        /// <summary>
        /// Handles logging into the server
        /// </summary>
        /// <param name="message">The transaction message</param>
        protected override void Login(BACMessage message)
        {
            // Auto-redirect is switched off so each hop shows up in RedirectUrl and can be
            // inspected before it is followed; returning true lets the request go ahead.
            HtmlWeb.PreRequestHandler disableAutoRedirect = (request) =>
            {
                request.SetAutoRedirect(false);
                return true;
            };

            this.PreRequest += disableAutoRedirect;
            try
            {
                currentDoc = this.Load("https://www.albevik.de/wps/portal/homepage");
                // Redirects are followed one at a time until a load reports no redirect target,
                // and any hop pointing at maintenance work aborts the login with a password-type
                // error.
                while (!string.IsNullOrEmpty(this.RedirectUrl))
                {
                    if (this.RedirectUrl.Contains("MaintenanceWork"))
                    {
                        throw new KeyValueException(BACMissingDataType.Password.ToString(), LocalizationStringResource.AlbeVik_LoginFailed);
                    }

                    currentDoc = this.Load(this.RedirectUrl);
                }
            }
            finally
            {
                // Detaching in finally means later loads, including the form post, follow
                // redirects normally again even when a load above throws.
                this.PreRequest -= disableAutoRedirect;
            }

            // The final landing page is checked for error markers before the login form is read
            // from it.
            this.HandleErrorMessages();

            // Fill in inputs
            HtmlNode loginFormNode = currentDoc.SafeSelectSingleNode("//div[@id='login']");
            // Because these XPaths start with //, they are evaluated from the document root, not
            // relative to the login div; the values are set as attributes on the parsed nodes.
            loginFormNode.SafeSelectSingleNode("//input[@type='password' and @id='_id1515_password']").SetAttributeValue("value", security.getParameter("PIN"));
            loginFormNode.SafeSelectSingleNode("//input[@type='text' and @id='_id1515_username']").SetAttributeValue("value", contact.UserID);

            // The token from the landing page is appended to the login form as a hidden input
            // before the form is posted.
            this.userToken = this.retrieveUserToken();
            HtmlNode userTokenInput = currentDoc.CreateElement("input");
            userTokenInput.SetAttributeValue("type", "hidden");
            userTokenInput.SetAttributeValue("value", this.userToken);
            loginFormNode.AppendChild(userTokenInput);

            currentDoc = Post(loginFormNode, "https://www.albevik.de/appl/portal/un/banking/UserToken");
            // The post response is checked with the same markers as the landing page.
            this.HandleErrorMessages();

            // Verify we're logged in by checking for the userToken value in the returned script
            this.userToken = this.retrieveUserToken();
            // The rooted path replaces the path of the last response's address while keeping its
            // scheme and host, and LoadRedirectDoc adds the token that was just read from the post
            // response.
            currentDoc = this.LoadRedirectDoc(new Uri(this.LastResponseUri, "/wps/PA_InvitationPlatformLD/un/startredirect.do").AbsoluteUri);
        }

        /// <summary>
        /// Loads the url with the current user token appended, so that the user token is not lost
        /// </summary>
        /// <param name="url">The url to load</param>
        /// <returns>The resulting html document from the url</returns>
        private HtmlDocument LoadRedirectDoc(string url)
        {
            // Both a null and an empty token are rejected, so every page loaded through here
            // carries a token taken from a successful regex match.
            if (string.IsNullOrEmpty(userToken))
            {
                throw new KeyValueException(BACErrorType.UnknownError.ToString(), @"User token not set before get request. Returning error to avoid losing user token due to route changes.");
            }

            // The token is appended as a query string; for example, a Logout address with token
            // abc becomes that address followed by "?userToken=abc".
            return this.Load(url + @"?userToken=" + userToken);
        }

        /// <summary>
        /// Loads the document the link of the given node points to
        /// </summary>
        /// <param name="aRow">The link node to follow</param>
        /// <returns>The load request for the document</returns>
        private HtmlDocument loadCustomerNames(HtmlNode aRow)
        {
            // The link's href is resolved against the last response's address, so a relative link
            // works; a missing href falls back to "" and resolves to that address itself.
            return this.LoadRedirectDoc(new Uri(this.LastResponseUri, aRow.GetAttributeValue("href", "")).AbsoluteUri);
        }

        /// <summary>
        /// Updates the group of accounts to use, particularly if the user has multiple loginnames
        /// </summary>
        /// <returns>Returns whether or not the collective group has been asserted</returns>
        private bool updateAccountGroup()
        {
            // An existing danger alert is read as the group-selection notice: the method returns
            // whether it carries the expected text and loads nothing.
            HtmlNode n = this.currentDoc.DocumentNode.SelectSingleNode(@"//div[@class='alert alert-danger']");
            if (n != null)
            {
                // This one allows you to specify a group, treat it as normal, don't change target
                return n.InnerText.Contains("Ihr Interneteintritt erlaubt auf verschiedene Sammelbestände");
            }

            // Without an alert, the selection link is followed and the new page's danger alert is
            // checked for the same text; a page with neither throws below.
            n = currentDoc.DocumentNode.SelectSingleNode(@"//a[@class='sammelbestand-auswaehlen']");
            if (n != null)
            {
                this.currentDoc = this.loadCustomerNames(n);
                return this.currentDoc.SafeSelectSingleNode(@"//div[@class='alert alert-danger']").InnerText.Contains("Ihr Interneteintritt erlaubt auf verschiedene Sammelbestände");
            }

            throw new MessageException(@"Attempted to update account group, web page does not have selection linkage.");
        }

        /// <summary>
        /// Executed whenever a list of accounts are requested
        /// </summary>
        /// <param name="transHKVVB">The transaction, which will have its responseSegments property set with the HIUPA and HIUPD segments</param>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            // HIUPA goes first, followed by one HIUPD per account row found on the page opened
            // through the single-account link.
            transHKVVB.ResponseSegments.Add(AssembleHIUPA(contact));

            // Obtain accounts
            currentDoc = this.loadCustomerNames(currentDoc.SafeSelectSingleNode(@"//a[@class='single-account']"));
            // Rows are handled in document order; the owner name is the span text and the strong
            // text joined by one space, and the account number is the trimmed text of the currency
            // div.
            foreach (var aRow in currentDoc.SafeSelectNodes(@"//div[@class='unreg-muenze']"))
            {
                string name = aRow.SafeSelectSingleNode(@"./h4/span").InnerText + " " + aRow.SafeSelectSingleNode(@"./h4/strong").InnerText;
                string number = aRow.SafeSelectSingleNode(@"./div[@class='unreg-muenze-currency']").InnerText.Trim();

                transHKVVB.ResponseSegments.Add(assembleHIUPD(name, number));
            }
        }

        /// <summary>
        /// Creates the HIUPD segment from information
        /// </summary>
        /// <param name="names">Name(s) of the account owner(s)</param>
        /// <param name="number">The account number</param>
        /// <returns>HIUPD segment containing all supplied information</returns>
        private BACSegment assembleHIUPD(string names, string number)
        {
            // The owning customer is recorded as CustomerID when that is non-empty, otherwise as
            // UserID.
            BACSegment hiupdSegment = new BACSegment("HIUPD", 5);
            if (!string.IsNullOrEmpty(contact.CustomerID))
            {
                hiupdSegment["S2080", 1] = contact.CustomerID;
            }
            else
            {
                hiupdSegment["S2080", 1] = contact.UserID;
            }

            // Country DE and the contact's bank code, together with the owner and the account
            // number, form the account identification.
            hiupdSegment["S2090", "1.1"] = "DE";
            hiupdSegment["S2090", "1.2"] = contact.BankCode;
            SetAccountOwner(hiupdSegment, names);
            hiupdSegment["S2090", "1.4"] = number;

            // Konto-/Depotart, Beguenstigte Person (BP = Basisproduktinhaber)
            hiupdSegment["S2105", 1] = "BP";

            // Sprach-ID 1 = German
            hiupdSegment["S2110", 1] = "1";

            // The access window covers the whole day.
            hiupdSegment["S2115", "1.1"] = "0:00-24:00";
            hiupdSegment["S2115", "1.2"] = 1;

            return hiupdSegment;
        }

        /// <summary>
        /// Normally this would perform nothing, but this one has to terminate the session
        /// </summary>
        /// <param name="obj">Not used in this scraper</param>
        protected override void Logout(object obj)
        {
            // Logging out goes through LoadRedirectDoc, so it needs the token set by Login and
            // throws if none is set.
            currentDoc = this.LoadRedirectDoc(@"https://www.albevik.de/appl/portal/un/banking/Logout");
        }

        /// <summary>
        /// Executes for general HKWPD segments, used for retrieving a statement of holdings
        /// </summary>
        /// <param name="bpdSegment">Refers to the recognized HIWPDS or HIWPS segment</param>
        /// <param name="executingAccount">Refers to the supplied account matching the HIWPDS or HIWPS layout clause</param>
        /// <param name="transaction">The transaction to report status to</param>
        protected override void ExecuteHKWPD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            // After this operation currentDoc has been set up properly
            currentDoc = loadCustomerNames(currentDoc.SafeSelectSingleNode("//p[@class='sammelbestand-link']/a[" + executingAccount.AccountNumber + "]"));

            // The HICSB segment takes the version of the matched BPD segment.
            BACSegment hicsbSegment = new BACSegment("HICSB", bpdSegment.Version);
            // The BPD segment version chooses the SWIFT format: version 4 gives MT571, any other
            // version (5, for example) gives MT535.
            Swift.BACSwiftStatementOfHoldings.SwiftTypes swiftType = bpdSegment.Version == 4 ? Swift.BACSwiftStatementOfHoldings.SwiftTypes.MT571 : Swift.BACSwiftStatementOfHoldings.SwiftTypes.MT535;

            var sh = assembleHoldingsInformation(currentDoc, executingAccount, swiftType);
            // The same holdings object is stored both as the HNVSD element and as the segment's
            // native content.
            hicsbSegment["HNVSD", 1] = sh;
            hicsbSegment.NativeContent = sh;
            transaction.ResponseSegments.Add(hicsbSegment);

            // An empty statement still succeeds but adds code 3030 next to 0020, so the client can
            // tell no holdings apart from a failure.
            if (sh.StatementOfHoldingsEntries.Count == 0)
            {
                transaction.Acknowledgement = Acknowledgement(LocalizationStringResource.BAC_Success, new string[,]
                {
                    { "0020", LocalizationStringResource.BAC_0020 }, 
                    { "3030", LocalizationStringResource.NoSecurityAccountOwnedByCustomer }
                });
            }
            else
            {
                transaction.Acknowledgement = Acknowledgement(LocalizationStringResource.BAC_Success, "0020", LocalizationStringResource.BAC_0020);
            }
        }

        /// <summary>
        /// Creates the SWIFT DK message from data in information
        /// </summary>
        /// <param name="doc">The document to process</param>
        /// <param name="executingAccount">The account to execute on</param>
        /// <param name="swiftType">The Swift type to transmit as</param>
        /// <returns>Swift DK object to represent the information</returns>
        private Swift.BACSwiftStatementOfHoldings assembleHoldingsInformation(HtmlDocument doc, BACAccount executingAccount, Swift.BACSwiftStatementOfHoldings.SwiftTypes swiftType)
        {
            // i serves only as the fallback quantity, so a row whose quantity cell does not parse
            // is reported with a quantity of 1.
            int i = 1;
            Swift.BACSwiftStatementOfHoldings sh = new Swift.BACSwiftStatementOfHoldings(swiftType);

            // Three-digit number, this should probably be 1 as we have 1 report per 1 account
            sh.PageNumber = "001";

            // The safekeeping account consists of the bank code and the account number
            sh.SafekeepingAccount = executingAccount.BankCode + "/" + executingAccount.AccountNumber;

            // Receives the currency found by ParseDecimal while it parses a price in the
            // single-currency branch.
            string sCurrency = "";

            // Ascertain date
            DateTime? statementPeriod = Utilities.ParseDate(doc.SafeGetElementById("STDDATEHO").GetAttributeValue("value", "0"));
            // The date comes from the value attribute of element STDDATEHO, with "0" used when the
            // attribute is missing; a date that does not parse aborts the whole statement.
            if (!statementPeriod.HasValue)
            {
                throw new MessageException(@"Unable to parse date in statement of holdings.");
            }

            sh.StatementPeriod = statementPeriod.Value;

            // Look for a currency
            HtmlNode n = doc.SafeSelectSingleNode(@"(//p[@class='sammelbestand-bemerkung'])[4]");
            // Line breaks are turned into spaces so the phrase still matches across a <br />, and
            // the three characters after it become the portfolio currency; for example,
            // "Portfolio-Summe in EUR" gives EUR. With no match, curName is an empty string.
            var curMatch = new Regex(@"Portfolio-Summe in (...)").Match(n.InnerHtml.Trim().Replace("<br />", " "));
            var curName = curMatch.Groups[1].Value;

            // retry marks the per-reference layout and later selects how the total value is read.
            bool retry = false;
            string path = "", aText = "";

            // If reference account ends with -WKN
            if (executingAccount.AccountNumber.Contains("-"))
            {
                // The part after the first dash picks the rows; for example, account number
                // "1234-XYZ" gives aText "XYZ", and the XPath keeps rows whose second span
                // contains XYZ, climbing two levels to that block's third div.
                aText = executingAccount.AccountNumber.Split(new char[] { '-' })[1];
                path = "/html/body/div/div[2]/article/div/div[2]/div/div[4]/div/div/div[2]/div[2]/div/div/div[2]/div/div[2]/div[3]/div[2]/div/div[3]/span[2][contains(., '" + aText + "')]/../../div[3]";
                retry = true;
            }
            else
            {
                // Without a dash, every row at this fixed position is processed.
                path = @"/html/body/div/div[2]/article/div/div[2]/div/div[4]/div/div/div[2]/div[2]/div/div/div[2]/div/div[2]/div[3]/div[2]/div/div[3]";
            }

            // Resolve the account rows we have to process
            HtmlNodeCollection aRows = currentDoc.DocumentNode.SelectNodes(path);
            // SelectNodes returns null when nothing matches, so both null and an empty collection
            // lead to this error with code 3030.
            if ((aRows == null) || (aRows.Count == 0))
            {
                throw new KeyValueException("3030", @"No account rows could be found (page format changed?)");
            }

            foreach (HtmlNode row in aRows)
            {
                Swift.BACSwiftStatementOfHoldingsEntry shEntry = new Swift.BACSwiftStatementOfHoldingsEntry(sh);

                // Panel headers appear when a stock has multiple currencies
                if (row.SelectSingleNode("div[@class='panel-heading']") != null)
                {
                    // A panel with several cells yields one security entry per cell through
                    // getSecurityData; a panel with one cell yields a single cash entry through
                    // getCashData.
                    var sCells = row.SafeSelectNodes("div[2]/div[2]/div/div[3]");
                    if (sCells.Count > 1)
                    {
                        foreach (HtmlNode previousSubrow in sCells)
                        {
                            Swift.BACSwiftStatementOfHoldingsEntry secondSubRow = new Swift.BACSwiftStatementOfHoldingsEntry(sh);
                            secondSubRow = getSecurityData(previousSubrow, secondSubRow, swiftType);
                            sh.StatementOfHoldingsEntries.Add(secondSubRow);
                        }
                    }
                    else
                    {
                        Swift.BACSwiftStatementOfHoldingsEntry previousSubrow = new Swift.BACSwiftStatementOfHoldingsEntry(sh);
                        previousSubrow = getCashData(sCells[0], previousSubrow, swiftType);
                        sh.StatementOfHoldingsEntries.Add(previousSubrow);
                    }
                }
                else
                {
                    // Single currency
                    string description = row.SafeSelectSingleNode("div[1]/div[3]/div/div[1]").InnerText.Trim();
                    // Tabs, newlines and literal <br /> text are removed before the whole
                    // description is passed to segmentText with a width of 35.
                    description = description.Replace("\t", "").Replace("\n", "").Replace("<br />", "");
                    description = Utilities.segmentText(description.Substring(0, description.Length), 35);
                    shEntry.IdentificationOfSecurities = description;

                    // Balance
                    decimal? balance = Utilities.ParseDecimal(System.Text.RegularExpressions.Regex.Match(row.SafeSelectSingleNode("div[2]").InnerHtml, @"[\d,.]+").Value);
                    // The balance is the first run of digits, dots and commas in div[2]'s HTML;
                    // for example, "1.234,56 EUR" gives "1.234,56". A balance that does not parse
                    // aborts the statement.
                    if (!balance.HasValue)
                    {
                        throw new MessageException(@"Unable to parse balance amount.");
                    }

                    // Balances in this branch are always booked in the portfolio currency read
                    // from the remark paragraph.
                    shEntry.SetValue(curName, balance.Value);

                    // Price
                    var priceNode = row.SafeSelectSingleNode("div[3]");
                    // The price cell's HTML is stripped of tabs, newlines and <br />,
                    // HTML-decoded, and its first numeric run is parsed, with the currency passed
                    // back through sCurrency.
                    decimal? pricePerUnitAmount = Utilities.ParseDecimal(new Regex(@"[\d,.]+").Match(Tools.HtmlDecode(priceNode.InnerHtml.Trim().Replace("\t", "").Replace("\n", "").Replace("<br />", ""))).Groups[0].Value, ref sCurrency);
                    // When no price parses, the balance and the portfolio currency stand in as the
                    // price per unit.
                    if (!pricePerUnitAmount.HasValue)
                    {
                        pricePerUnitAmount = balance.Value;
                        sCurrency = curName;
                    }

                    shEntry.PricePerUnitAmount = pricePerUnitAmount.Value;
                    shEntry.PricePerUnitCurrencyCode = sCurrency;

                    // Quantity
                    decimal? balance2 = Utilities.ParseDecimal(row.SafeSelectSingleNode("div[4]").InnerText.Trim());
                    // A quantity that does not parse falls back to i.
                    if (!balance2.HasValue)
                    {
                        balance2 = i;
                    }

                    // Price date
                    DateTime? priceDate = Utilities.ParseDate(new Regex(@"\d\d\.\d\d\.\d{4}").Match(priceNode.InnerHtml.Trim()).Value);
                    // The first text shaped like dd.mm.yyyy in the price cell is used as the price
                    // date; without one, the statement date is used.
                    if (!priceDate.HasValue)
                    {
                        priceDate = sh.StatementPeriod;
                    }

                    shEntry.DateOfPrice = priceDate.Value;
                    shEntry.PricePerUnitQualifier = "UNIT";
                    // The profit or loss comes from div[6] and stays null when that cell does not
                    // parse.
                    shEntry.CurrentLossProfit = Utilities.ParseDecimal(row.SafeSelectSingleNode("div[6]").InnerText.Trim());
                    // MT535 carries the quantity in a subentry (UNIT, ADEX, OWNR), while MT571
                    // sets qualifier, type and quantity on the entry itself.
                    if (swiftType == Swift.BACSwiftStatementOfHoldings.SwiftTypes.MT535)
                    {
                        Swift.BACSwiftStatementOfHoldingsSubentry subEntry = new Swift.BACSwiftStatementOfHoldingsSubentry();

                        // We're not a repo or derivative
                        subEntry.SetBalance("UNIT", "ADEX", "OWNR", balance2.Value);
                        shEntry.AddSubentry(subEntry);
                    }
                    else
                    {
                        // No Subentry
                        shEntry.SecuritiesQualifier = "UNIT";
                        shEntry.SecuritiesType = "ADEX";
                        shEntry.SecuritiesQuantity = balance2.Value;
                    }

                    // With a link, the greedy regex takes everything after the last "ISIN:" in its
                    // href, so "...ISIN:ABC123" gives ABC123. Without a link, the span text is
                    // prefixed with "00:NONE:".
                    var isinNode = row.SelectSingleNode("div[1]/div[3]/div/div[2]/a");
                    if (isinNode != null)
                    {
                        shEntry.ISIN = new System.Text.RegularExpressions.Regex(@".*ISIN:(.*)\s*").Match(isinNode.GetAttributeValue("href", "")).Groups[1].Value;
                    }
                    else
                    {
                        shEntry.ISIN = "00:NONE:" + row.SafeSelectSingleNode("div[1]/div[3]/div/div[1]/span").InnerText.Trim();
                    }

                    sh.StatementOfHoldingsEntries.Add(shEntry);
                }
            }

            // In the plain layout the total comes from the sammelbestand-wert span; a value that
            // does not parse makes .Value throw InvalidOperationException.
            if (!retry)
            {
                sh.SetFinalValue(curName, Utilities.ParseDecimal(doc.SafeSelectSingleNode("//span[@class='sammelbestand-wert']").InnerText.Trim()).Value);
            }
            else
            {
                // This is a slightly different HTML layout
                path = @"/html/body/div/div[2]/article/div/div[2]/div/div[4]/div/div/div[2]/div[2]/div/div/div[2]/div/div[2]/div[3]/div[2]/div/div[3]/span[2][contains(., '" + aText + "')]/../../div[3]/div[1]";
                // In the per-reference layout the total is the text before the first '<' in the
                // matched block's first div; for example, "1.234,56<span>EUR</span>" gives
                // "1.234,56".
                n = doc.SafeSelectSingleNode(path);
                sh.SetFinalValue(curName, Utilities.ParseDecimal(n.InnerHtml.Split(new char[] { '<' })[0]).Value);
            }

            return sh;
        }

        /// <summary>
        /// Fills the supplied entry from one security cell of a multi-currency panel and returns
        /// that same entry. The description joins the name div and the ISIN div, the ISIN is the
        /// link text, and the balance is booked in the currency shown beside it.
        /// </summary>
        private Swift.BACSwiftStatementOfHoldingsEntry getSecurityData(HtmlNode row, Swift.BACSwiftStatementOfHoldingsEntry shEntry, Swift.BACSwiftStatementOfHoldings.SwiftTypes swiftType)
        {
            // Securities name
            string description = row.SafeSelectSingleNode("./div[1]/div[3]/div/div[1]").InnerText.Trim();
            // The name and ISIN texts are joined with one space before segmentText limits the
            // result to a width of 35.
            description += " " + row.SafeSelectSingleNode("./div[1]/div[3]/div/div[2]").InnerText.Trim();
            description = Utilities.segmentText(description.Substring(0, description.Length), 35);
            shEntry.IdentificationOfSecurities = description;

            string isinNo = row.SafeSelectSingleNode("./div[1]/div[3]/div/div[2]/a").InnerText.Trim();
            shEntry.ISIN = isinNo;

            // Balance
            string currency = row.SafeSelectSingleNode("./div[2]/span[2]").InnerText.Trim();
            // The currency from span[2] is passed by reference along with the amount text from
            // span[1], and the resulting currency is the one used for the value below.
            decimal? balance = Utilities.ParseDecimal(row.SafeSelectSingleNode("./div[2]/span[1]").InnerText.Trim(), ref currency);
            if (!balance.HasValue)
            {
                throw new MessageException(@"Unable to parse balance amount.");
            }

            shEntry.SetValue(currency, balance.Value);

            // Price
            string[] purPrcCurr = row.SafeSelectSingleNode("./div[3]").InnerText.Trim().Split(new char[] { ' ' });
            // The price cell is split on spaces: the first token is the amount and the second the
            // currency, so "12,50 EUR" gives 12,50 and EUR.
            string pricePerUnitCurrencyCode = purPrcCurr[1];
            decimal? pricePerUnitAmount = Utilities.ParseDecimal(purPrcCurr[0]);
            // When the amount does not parse, the balance and its currency serve as the price.
            if (!pricePerUnitAmount.HasValue)
            {
                pricePerUnitAmount = balance.Value;
                pricePerUnitCurrencyCode = currency;
            }

            shEntry.PricePerUnitAmount = pricePerUnitAmount.Value;
            shEntry.PricePerUnitCurrencyCode = pricePerUnitCurrencyCode;

            // Quantity
            decimal? balance2 = Utilities.ParseDecimal(row.SafeSelectSingleNode("./div[4]").InnerText.Trim());

            // Price date
            DateTime? priceDate = Utilities.ParseDate(row.SafeSelectSingleNode("./div[5]/span").InnerHtml.Trim());
            shEntry.DateOfPrice = priceDate.Value;
            shEntry.PricePerUnitQualifier = "UNIT";
            // The quantity goes into a subentry for MT535 and straight onto the entry for MT571,
            // as in the single-currency rows.
            if (swiftType == Swift.BACSwiftStatementOfHoldings.SwiftTypes.MT535)
            {
                Swift.BACSwiftStatementOfHoldingsSubentry subEntry = new Swift.BACSwiftStatementOfHoldingsSubentry();

                // We're not a repo or derivative
                subEntry.SetBalance("UNIT", "ADEX", "OWNR", balance2.Value);
                shEntry.AddSubentry(subEntry);
            }
            else
            {
                // No Subentry
                shEntry.SecuritiesQualifier = "UNIT";
                shEntry.SecuritiesType = "ADEX";
                shEntry.SecuritiesQuantity = balance2.Value;
            }

            return shEntry;
        }

        /// <summary>
        /// Fills the supplied entry for the single cell of a panel, using the panel, which is the
        /// cell's parent, for its label, identifier and currency. The variable balance holds the
        /// text from span[1], which is then used as the currency argument.
        /// </summary>
        private Swift.BACSwiftStatementOfHoldingsEntry getCashData(HtmlNode row, Swift.BACSwiftStatementOfHoldingsEntry shEntry, Swift.BACSwiftStatementOfHoldings.SwiftTypes swiftType)
        {
            var cNode = row.ParentNode.SafeSelectSingleNode(".");
            var el = cNode.SafeSelectSingleNode("div[1]/div[3]/div/div").InnerText.Trim();
            string identifier, balance;
            // Two layouts exist: without div[3]/div[3]/span the identifier and currency come from
            // the first div under div[3], and cNode moves to that inner div; otherwise they come
            // from div[3]/div[2].
            if (cNode.SelectSingleNode("div[3]/div[3]/span") == null)
            {
                cNode = row.ParentNode.SafeSelectSingleNode("div[3]/div");
                identifier = cNode.SafeSelectSingleNode("div[1]/span[2]").InnerText.Trim();
                balance = cNode.SafeSelectSingleNode("div[1]/span[1]").InnerText.Trim();
            }
            else
            {
                identifier = cNode.SafeSelectSingleNode("div[3]/div[2]/span[2]").InnerText.Trim();
                balance = cNode.SafeSelectSingleNode("div[3]/div[2]/span[1]").InnerText.Trim();
            }

            // This span is read relative to cNode, which the first layout has already moved to the
            // inner div.
            el = el + " " + cNode.SafeSelectSingleNode("div[3]/div[3]/span").InnerText.Trim();
            el = Utilities.segmentText(el.Substring(0, el.Length), 35);
            shEntry.IdentificationOfSecurities = el;
            shEntry.ISIN = identifier;

            // The amount comes from the cell's own div[2]; the currency text is passed by
            // reference and then used for the value.
            decimal? balance2 = Utilities.ParseDecimal(row.SafeSelectSingleNode("./div[2]/span[1]").InnerText.Trim(), ref balance);
            if (!balance2.HasValue)
            {
                throw new MessageException(@"Unable to parse balance amount.");
            }

            shEntry.SetValue(balance, balance2.Value);
            // Unlike the single-currency rows, the whole stripped price HTML is handed to
            // ParseDecimal without first extracting a numeric run.
            var priceString = row.SafeSelectSingleNode("./div[3]").InnerHtml.Trim().Replace("\t", "").Replace("\n", "").Replace("<br />", "");
            string sCurrency = "";
            decimal? pricePerUnitAmount = Utilities.ParseDecimal(priceString, ref sCurrency);
            // When no price parses, the amount and its currency stand in as the price per unit.
            if (!pricePerUnitAmount.HasValue)
            {
                pricePerUnitAmount = balance2.Value;
                sCurrency = balance;
            }

            shEntry.PricePerUnitAmount = pricePerUnitAmount.Value;
            shEntry.PricePerUnitCurrencyCode = sCurrency;

            // Quantity
            decimal? balance3 = Utilities.ParseDecimal(row.SafeSelectSingleNode("./div[4]").InnerText.Trim());

            // Price date
            DateTime? priceDate = Utilities.ParseDate(row.SafeSelectSingleNode("./div[5]/span").InnerHtml.Trim());
            shEntry.DateOfPrice = priceDate.Value;
            shEntry.PricePerUnitQualifier = "UNIT";
            // MT535 again puts the quantity into a subentry, and MT571 sets it on the entry.
            if (swiftType == Swift.BACSwiftStatementOfHoldings.SwiftTypes.MT535)
            {
                Swift.BACSwiftStatementOfHoldingsSubentry subEntry = new Swift.BACSwiftStatementOfHoldingsSubentry();

                // We're not a repo or derivative
                subEntry.SetBalance("UNIT", "ADEX", "OWNR", balance3.Value);
                shEntry.AddSubentry(subEntry);
            }
            else
            {
                // No Subentry
                shEntry.SecuritiesQualifier = "UNIT";
                shEntry.SecuritiesType = "ADEX";
                shEntry.SecuritiesQuantity = balance3.Value;
            }

            return shEntry;
        }

        #endregion
    }
}
