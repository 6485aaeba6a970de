/*
 * Drives a login-protected web banking site through HtmlAgilityPack pages and turns what it reads
 * into BACSegment responses. Login fills and posts the login form. ProcessHKVVB then reads the
 * account list from the page Login left behind into webAccounts. ExecuteDKKKS and ExecuteDKKKU
 * look accounts up there to build a balance segment (HISALS) and an entry segment (HIKAZ), and
 * Logout ends the session. All steps share currentDoc, the last loaded page, so each one depends
 * on the page the previous step left. Most loaded pages pass through CheckHtmlResult, which turns
 * known error markers into a DetailedException.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

using VELSAFEN.Net;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using ErrorDetails;
using ValidationException = Errors.ProcessingException;

using StringPool = StringResources.StringPool;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Scraper for one site that answers the base class's transaction hooks by walking HTML pages
    /// instead of talking to a server protocol.
    /// </summary>
    public class RalbeRix : BACWebScraper
    {
        /// <summary>
        /// Shared by every instance because it is static; the constructor hands it by reference to
        /// the base class's RetrieveBPDs each time an instance is built.
        /// </summary>
        private static BACSegments SegmentCache = new BACSegments();

        #region Constructor

        public RalbeRix() : base()
        {
            // Runs before the parser flags change, so anything RetrieveBPDs parses still sees the
            // previous flags.
            RetrieveBPDs( ref SegmentCache );

            // HtmlNode.ElementsFlags is a static dictionary, so these changes affect every
            // HtmlAgilityPack parse in the process, not only this scraper's pages. Re-adding
            // "form" with CanOverlap alone drops the Empty flag the library sets by default, so
            // parsed form nodes keep their inputs as children for Post to collect.
            HtmlNode.ElementsFlags.Remove( "form" );
            HtmlNode.ElementsFlags.Add( "form", HtmlElementFlag.CanOverlap );
            HtmlNode.ElementsFlags.Remove( "tbody" );
        }

        #endregion

        /// <summary>
        /// Builds a new list on every read; the single TAN entry is what Login later reads back
        /// through security.getParameter("TAN").
        /// </summary>
        public override List<ParameterInfo> Parameters
        {
            get 
            {
                List<ParameterInfo> parameters = new List<ParameterInfo>();

                // The value must be exactly 5 characters (MinLength and MaxLength are both 5). It
                // is shown encrypted but is not flagged as a password field.
                parameters.Add( new ParameterInfo
                {
                    ID = "TAN",
                    Name = "TAN",
                    Info = "Security Function, PIN/TAN",
                    Type = ParameterType.String,
                    MinLength = 5,
                    MaxLength = 5,
                    ShowCrypted = true,
                    IsPassword = false,
                } );

                return parameters; 
            }
        }

        #region Methods

        /// <summary>
        /// Shortcut that uses the default title for the one error case whose title comes from the
        /// caller.
        /// </summary>
        static private HtmlDocument CheckHtmlResult( HtmlDocument doc )
        {
            return CheckHtmlResult( doc, "Fehler im TAN-Verfahren" );
        }

        /// <summary>
        /// Checks a page for error markers in a fixed order and throws on the first one found; when
        /// none is present it returns the same document, so callers can wrap Load or Post in it
        /// inline. The parameter n is only used as the title for the first two marker kinds; the
        /// later checks use their own fixed titles.
        /// </summary>
        static private HtmlDocument CheckHtmlResult( HtmlDocument doc, string n )
        {
            // A definition list with class 'standard' is treated as an error; its trimmed,
            // HTML-decoded first term becomes the exception text.
            HtmlNode sn = doc.DocumentNode.SelectSingleNode( "//dl[ @class='standard']/dt" );
            if ( sn != null )
                throw new DetailedException( n, Tools.HtmlDecode( sn.InnerText.Trim() ) );

            // Any element with class 'box' always throws. If its text contains "Versuch" or "nicht
            // korrekt", the title becomes "TAN-Verfahren blockiert"; otherwise the caller's title
            // is kept.
            sn = doc.DocumentNode.SelectSingleNode( "//*[@class = 'box']" );
            if ( sn != null )
            {
                if ( sn.InnerText.Contains( "Versuch" ) )
                    n = "TAN-Verfahren blockiert";
                else if ( sn.InnerText.Contains( "nicht korrekt" ) )
                    n = "TAN-Verfahren blockiert";

                throw new DetailedException( n, Tools.HtmlDecode( sn.InnerText.Trim() ) );
            }

            // This marker gives a fixed message telling the user to switch to a normal browser,
            // and ignores the page text.
            sn = doc.DocumentNode.SelectSingleNode( "//div[@class='error']" );
            if ( sn != null )
                throw new DetailedException( "Serverzugriff gesperrt", "Nutzen Sie Ihren normalen Browser.\n\nDie Test-Version von VELSAFEN.Net wird keinen weiteren Serverzugriff versuchen." );

            sn = doc.DocumentNode.SelectSingleNode( "//div[@class='lb-content']" );
            if ( sn != null )
            {
                // Selects the same node again through SafeSelectSingleNode; the decoded text is
                // followed by a fixed confirmation line in the message.
                string message = Utilities.HtmlDecode( HtmlWebScraper.SafeSelectSingleNode( doc, "//div[@class='lb-content']" ).InnerText.Trim() );
                throw new DetailedException( "DKB.de Fehlerseite", message + "\n\nbestätigen.\n" );
            }

            sn = doc.DocumentNode.SelectSingleNode( "//*[@class='contentTextError']" );
            if ( sn != null )
            {
                string text = Utilities.HtmlDecode( sn.InnerText.Trim() );
                throw new DetailedException( "Diese Funktion ist nicht möglich", text );
            }

            sn = doc.DocumentNode.SelectSingleNode( "//div[@class='contentTextUserInputError']" );
            if ( sn != null )
            {
                string text = Utilities.HtmlDecode( sn.InnerText.Trim() );
                throw new DetailedException( "TAN-Verfahren blockiert", text );
            }

            return doc;
        }

        #endregion

        #region Methods for executing tasks

        /// <summary>
        /// Must run before ProcessHKVVB, which reads the account list from the page this method
        /// leaves in currentDoc.
        /// </summary>
        protected override void Login( BACMessage message )
        {
            // A page that shows the box class before login counts as "site unavailable". After
            // posting the credentials, the same class means the login did not get through.
            currentDoc = CheckHtmlResult( Load( "https://" + Host ) );

            // Same marker and message as the check after the login post.
            if ( currentDoc.DocumentNode.SelectSingleNode( "//*[@class = 'box']" ) != null )
                throw new DetailedException( "Fehler im TAN-Verfahren", "Zugang zur Web-Seite derzeit gesperrt.\nDKB.de derzeit nicht erreichbar." );

            // The user ID goes into j_username and the TAN parameter into the field with id
            // infoId, which is first passed through MarkTanInputField.
            var loginForm = HtmlWebScraper.SafeSelectSingleNode( currentDoc, "//form[@id='login']" );
            HtmlWebScraper.SafeSelectSingleNode( loginForm, "//input[@name='j_username']" ).SetAttributeValue( "value", contact.UserID );
            HtmlWebScraper.MarkTanInputField( HtmlWebScraper.SafeSelectSingleNode( loginForm, "//input[@id='infoId']" ) ).SetAttributeValue( "value", security.getParameter( "TAN" ) );

            // Sets UTF-8 as the default stream encoding on the document before the login form is
            // posted.
            currentDoc.OptionDefaultStreamEncoding = Encoding.UTF8;
            // The form node is passed twice: once as the node selected from the page and once
            // looked up again by its id "login".
            currentDoc = CheckHtmlResult( Post( loginForm, HtmlWebScraper.SafeGetElementById( currentDoc, "login" ) ) );

            // CAPTCHA

            HtmlNode captchaNode = currentDoc.DocumentNode.SelectSingleNode( "//img[@id='captcha']" );
            // If the answer page contains an image with id captcha, that image node is loaded and
            // the result replaces currentDoc before the final check.
            if ( captchaNode != null )
                currentDoc = CheckHtmlResult( Load( captchaNode ) );

            // After login, a box element means the login did not get through.
            if ( currentDoc.DocumentNode.SelectSingleNode( "//*[@class = 'box']" ) != null )
                throw new DetailedException( "Fehler im TAN-Verfahren", "Zugang zur Web-Seite derzeit gesperrt.\nDKB.de derzeit nicht erreichbar." );
        }


        /// <summary>
        /// pageID is not read. A stray error status during logout should not abort the session
        /// teardown, so the requests made here are allowed to return HTTP errors without throwing.
        /// </summary>
        protected override void Logout(object pageID)
        {
            // When the main navigation element is present it is loaded first, and the logout link
            // is then looked for on the resulting page.
            HtmlNode mobileMenu = currentDoc.DocumentNode.SelectSingleNode("//nav[@role='main']");
            if (mobileMenu != null)
                currentDoc = CheckHtmlResult(Load(mobileMenu));

            // The handler only flips DontThrowOnHttpError on each outgoing request and lets it
            // proceed by returning true.
            HtmlWeb.PreRequestHandler mutePreRequestHandler = delegate(BACHttpWebRequest request)
            {
                request.DontThrowOnHttpError = true;
                return true;
            };

            // Avoid an Exception is raised if the Status Code Requested has Error status (>=400).
            PreRequest += mutePreRequestHandler;

            // The finally block detaches the handler even when no logout link is found and the
            // method throws, so later requests raise on HTTP errors again.
            try
            {
                // Two layouts are handled: an anchor with class 'logout' is posted together with a
                // form, while an element with class 'last' is followed through the first anchor
                // with an href inside it. If neither exists, the user is asked to log out by hand.
                HtmlNode logoutNode = currentDoc.DocumentNode.SelectSingleNode( "//a[@class='logout']" );
                if (logoutNode == null)
                {
                    logoutNode = currentDoc.DocumentNode.SelectSingleNode( "//*[@class='last']" );

                    if (logoutNode == null)
                        throw new DetailedException("Fehler im TAN-Verfahren", "Zur Beendigung der Verbindung bitte manuell unter DKB.de abmelden", "Hinweis");
 
                    // This branch loads the link without CheckHtmlResult, so an error page after
                    // logout is not turned into an exception here.
                    currentDoc = ( Load( HtmlWebScraper.SafeSelectSingleNode( logoutNode, ".//a[@href]" ) ) );
                }
                else
                {
                    HtmlNode logoutForm = HtmlWebScraper.SafeSelectSingleNode( logoutNode, "//form" );
                    currentDoc = CheckHtmlResult( Post( logoutNode, logoutForm ) );
                }

                // Runs after either logout branch, on whatever page the logout produced.
                SkipAssentgate();
            }
            finally
            {
                PreRequest -= mutePreRequestHandler;
            }
        }

        /// <summary>
        /// If the page shows an anchor with class 'assentgate-link', its href is searched for a URL
        /// that starts with "http", contains "campaignserve" and is followed by a quote and a
        /// comma. That URL is resolved against LastResponseUri and loaded through CheckHtmlResult.
        /// </summary>
        private void SkipAssentgate()
        {
            // Assentgate

            HtmlNode assentgateNode = currentDoc.DocumentNode.SelectSingleNode( "//a[@class='assentgate-link']" );
            if ( assentgateNode != null )
                currentDoc = CheckHtmlResult( Load( new Uri( LastResponseUri, Regex.Match( assentgateNode.GetAttributeValue( "href", "" ),
                                                                                       "(http.*campaignserve.*)\\'\\,", RegexOptions.IgnoreCase ).Groups[1].Value ).ToString() ) );
        }
        #endregion

        #region BPD Tasks Imlpemenation

        /// <summary>
        /// Filled by ProcessHKVVB and read by FindAccount; the balance and entry lookups only work
        /// after ProcessHKVVB has run in the same instance.
        /// </summary>
        private List<AccountRow> webAccounts;

        /// <summary>
        /// The first character must be one of D, E, U or X, followed by non-space characters, a dot
        /// and three digits. For "Giro E12*34.567 aktiv" the match is "E12*34.567", and only that
        /// part is kept as the reference.
        /// </summary>
        private static Regex accountApplRegex = new Regex(@"[DEEUX]\S+\.\d\d\d");

        /// <summary>
        /// Builds the response to the account query. It adds the HIUPA segment first, then finds
        /// the account rows on the current page, reads the owner name, and records one AccountRow
        /// per account in webAccounts. When the contact is web-scraped, it also adds one HIKAZS
        /// segment per account that is not a secondary card.
        /// </summary>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            transHKVVB.ResponseSegments.Add(AssembleHIUPA(contact));
            bool fromOverview = false;

            // Starts empty; rows are copied in only when they carry the sub-nodes required for the
            // current page layout.
            HtmlNodeCollection accounts = new HtmlNodeCollection(null);
            HtmlNodeCollection rows = currentDoc.DocumentNode.SelectNodes("//ul[@id='accname']/li");
            if (rows == null)
                rows = new HtmlNodeCollection(null);

            // On pages where this marker exists, a row must contain both sub-nodes to count as an
            // account; otherwise the second sub-node alone is enough.
            if (currentDoc.DocumentNode.SelectSingleNode(StringPool.uXW14mXGd0(22568)) != null)
            {
                foreach (HtmlNode row in rows)
                {
                    if (row.SelectSingleNode(StringPool.uXW14mXGd0(22658)) != null && row.SelectSingleNode(StringPool.uXW14mXGd0(22750)) != null)
                        accounts.Add(row);
                }
            }
            else
            {
                foreach (HtmlNode row in rows)
                {
                    if (row.SelectSingleNode(StringPool.uXW14mXGd0(22750)) != null)
                        accounts.Add(row);
                }
            }

            // Fallback when the list yields nothing: takes the child nodes of the first match of
            // another query and sets fromOverview, which changes where each row's reference text
            // is read from.
            if (accounts.Count == 0)
            {
                accounts = currentDoc.DocumentNode.SelectNodes(StringPool.uXW14mXGd0(22826))[0].SelectNodes(StringPool.uXW14mXGd0(23058));
                if (accounts == null)
                    throw new DetailedException( "Fehler im TAN-Verfahren", "Keine Konten erhalten.", "Hinweis" );

                fromOverview = true;
            }

            // The owner text has up to two rounds of prefix removal. The first round removes one
            // prefix and another string; the second removes at most one of three prefixes, because
            // the checks are if/else.
            string owner = HtmlWebScraper.SafeSelectSingleNode(currentDoc, StringPool.uXW14mXGd0(23262)).InnerText.Trim();
            if (owner.StartsWith(StringPool.uXW14mXGd0(23388)))
            {
                owner = owner.Replace(StringPool.uXW14mXGd0(23388), "").Trim();
                owner = owner.Replace(StringPool.uXW14mXGd0(23432), "");
            }

            if (owner.StartsWith(StringPool.uXW14mXGd0(23438)))
                owner = owner.Replace(StringPool.uXW14mXGd0(23438), "").Trim();
            else if (owner.StartsWith(StringPool.uXW14mXGd0(23452)))
                owner = owner.Replace(StringPool.uXW14mXGd0(23452), "").Trim();
            else if (owner.StartsWith(StringPool.uXW14mXGd0(23466)))
            {
                owner = owner.Replace(StringPool.uXW14mXGd0(23466), "").Trim();
                // Only for the third prefix, the name is cut before the first '!'. A '!' at
                // position 0, or no '!' at all, leaves the name whole.
                int end = owner.IndexOf('!');
                if (end > 0)
                    owner = owner.Substring(0, end);
            }

            webAccounts = new List<AccountRow>();
            List<AccountRow> segmentRows = new List<AccountRow>();

            // Each row becomes one AccountRow. A row whose text contains no accountApplRegex match
            // aborts the whole method with an exception.
            foreach ( HtmlNode sn in accounts )
            {
                AccountRow accountRow = new AccountRow();
                accountRow.Reference = (fromOverview ? HtmlWebScraper.SafeSelectSingleNode(sn, StringPool.uXW14mXGd0(23482)) : sn).InnerText.Trim();

                Match match = accountApplRegex.Match( accountRow.Reference );
                if ( match.Success )
                    accountRow.Reference = match.Value;
                else
                    throw new DetailedException(StringPool.uXW14mXGd0(23494));

                // With a detail link, the balance is loaded later by ExecuteDKKKS. Without one,
                // amount and date are read from the row now, unless the amount cell contains the
                // excluded text.
                accountRow.DetailLink = sn.SelectSingleNode(StringPool.uXW14mXGd0(23560));
                if (accountRow.DetailLink == null)
                {
                    HtmlNode amountNode = sn.SelectSingleNode(StringPool.uXW14mXGd0(23628));
                    if (amountNode != null && !amountNode.InnerText.Contains(StringPool.uXW14mXGd0(23662)))
                    {
                        accountRow.Amount = Utilities.ParseDecimal(HtmlWebScraper.SafeSelectSingleNode(sn, StringPool.uXW14mXGd0(23676)).InnerText.Trim());
                        accountRow.Date = Utilities.ParseDate(HtmlWebScraper.SafeSelectSingleNode(sn, StringPool.uXW14mXGd0(23722)).InnerText.Trim());
                    }
                }

                // Matching uses only the first and last four characters, so asterisks in the
                // middle of a reference do not matter. Reference "DE12********3456" matches
                // account number "DE1200001234563456", since both give head "DE12" and tail
                // "3456". When both strings are shorter than four characters, both heads and tails
                // stay empty and compare equal.
                string head = "";
                string tail = "";
                if (accountRow.Reference.Length >= 4)
                {
                    head = accountRow.Reference.Substring(0, 4);
                    tail = accountRow.Reference.Substring(accountRow.Reference.Length - 4, 4);
                }

                // The first contact account whose head and tail both match wins; later candidates
                // are not checked. Without a match, MatchedAccountNumber stays null.
                foreach (BACAccount bacAccount in contact.Accounts)
                {
                    string accountHead = "";
                    string accountTail = "";
                    if (bacAccount.AccountNumber.Length >= 4)
                    {
                        accountHead = bacAccount.AccountNumber.Substring(0, 4);
                        accountTail = bacAccount.AccountNumber.Substring(bacAccount.AccountNumber.Length - 4, 4);
                    }

                    if (accountHead == head && accountTail == tail)
                    {
                        accountRow.MatchedAccountNumber = bacAccount.AccountNumber;
                        break;
                    }
                }

                // Every row is added to webAccounts, including secondary cards that later get no
                // HIKAZS segment.
                webAccounts.Add(accountRow);

                if (contact.IsWebScraping())
                {
                    string segmentId;
                    int suffix = 0;
                    bool taken;
                    // Replaces '*' with '0' to form the candidate and repeats while a row already
                    // in segmentRows has a MatchedAccountNumber equal to it. The first two passes
                    // both use the bare reference, because suffix++ > 1 is false for 0 and 1. The
                    // third pass appends a separator and the counter, so the first suffixed
                    // candidate ends in 3, then 4, and so on.
                    do
                    {
                        taken = false;
                        segmentId = accountRow.Reference.Replace('*', '0');
                        if (suffix++ > 1)
                            segmentId = segmentId + StringPool.uXW14mXGd0(6330) + suffix.ToString();

                        foreach (AccountRow other in segmentRows)
                        {
                            if (other.MatchedAccountNumber != null && other.MatchedAccountNumber == segmentId)
                            {
                                taken = true;
                                break;
                            }
                        }
                    } while (taken);

                    accountRow.SegmentId = segmentId;
                    segmentRows.Add(accountRow);

                    // The segment is filled from the row's SegmentId, the user ID, the owner and
                    // the account type, with a fixed currency of EUR.
                    BACSegment HIKAZS = new BACSegment("HIKAZS", 3);
                    HIKAZS[StringPool.uXW14mXGd0(23770), StringPool.uXW14mXGd0(12942)] = accountRow.SegmentId;
                    HIKAZS[StringPool.uXW14mXGd0(23770), StringPool.uXW14mXGd0(15724)] = StringPool.uXW14mXGd0(23806);
                    HIKAZS[StringPool.uXW14mXGd0(18636), 1] = contact.UserID;
                    HIKAZS[StringPool.uXW14mXGd0(23816), 1] = "EUR";

                    SetAccountOwner(HIKAZS, owner);

                    string accountType = "";
                    // If the first node exists, the type text comes from a second query; otherwise
                    // it comes from a third query. The selected node is used without a null check.
                    if (sn.SelectSingleNode(StringPool.uXW14mXGd0(23858)) != null)
                        accountType = sn.SelectSingleNode(StringPool.uXW14mXGd0(23888)).InnerText.Trim();
                    else
                        accountType = sn.SelectSingleNode(StringPool.uXW14mXGd0(23916)).InnerText.Trim();

                    HIKAZS[StringPool.uXW14mXGd0(23944), 1] = accountType;
                    // HIUPD is always appended, but HIUPA is appended and the segment added to the
                    // response only when the type names neither a Mastercard nor a VISA secondary
                    // card. Secondary cards therefore still receive a SegmentId but produce no
                    // segment.
                    Utilities.AppendTransactionsToUpd( HIKAZS, new string[] { "HIUPD" } );

                    if ( !accountType.Contains("Mastercard-Zweitkarte") && !accountType.Contains("VISA-Zweitkarte"))
                    {
                        Utilities.AppendTransactionsToUpd(HIKAZS, new string[] { "HIUPA" });
                        transHKVVB.ResponseSegments.Add(HIKAZS);
                    }
                }
            }
        }

        /// <summary>
        /// Looks first for a row whose MatchedAccountNumber equals the given number, then for one
        /// whose SegmentId equals it. With duplicates, the first row in webAccounts order wins;
        /// null means no row matched either way.
        /// </summary>
        private AccountRow FindAccount(string accountNumber)
        {
            foreach (AccountRow row in webAccounts)
            {
                if (row.MatchedAccountNumber == accountNumber)
                    return row;
            }

            foreach (AccountRow row in webAccounts)
            {
                if (row.SegmentId != null && row.SegmentId == accountNumber)
                    return row;
            }

            return null;
        }

        /// <summary>
        /// Builds one HISALS balance segment for the account. Rows without a detail link use the
        /// amount and date read from the overview; otherwise the detail page is loaded and parsed.
        /// </summary>
        protected override void ExecuteDKKKS(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            AccountRow account = FindAccount(executingAccount.AccountNumber);
            if (account == null)
                throw new DetailedException( "Fehler im TAN-Verfahren", "Keine Informationen über das Guthaben für angegebenen Konto erhalten." );

            BACSegment HISALS = new BACSegment("HISALS", 1);
            HISALS[StringPool.uXW14mXGd0(24188), 1] = executingAccount.AccountNumber;
            // Today is set as the date first, and is only replaced when the overview row carries
            // its own date.
            HISALS[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(24264)] = DateTime.Today;

            if (account.DetailLink == null)
            {
                if (account.Date.HasValue)
                    HISALS[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(24264)] = account.Date;

                if (account.Amount.HasValue)
                {
                    // The amount is stored as its absolute value with a separate flag: -12.50
                    // becomes 12.50 with "D", while 0 and positive amounts get "C".
                    HISALS[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(15996)] = Math.Abs(account.Amount.Value);
                    HISALS[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(24280)] = account.Amount.Value < decimal.Zero ? "D" : "C";
                    HISALS[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(16010)] = "EUR";
                }
            }
            else
            {
                HtmlNode node = account.DetailLink;
                
                // Loads the detail page without CheckHtmlResult. If a link with class 'lastItem'
                // exists, that page replaces it.
                currentDoc = Load(node);

                if (currentDoc.DocumentNode.SelectSingleNode("//a[@class='lastItem']") != null)
                    currentDoc = Load(HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//a[@class='lastItem']"));

                HtmlNode schn = currentDoc.DocumentNode.SelectSingleNode("//*[@class='attribute']");
                string n;
                // The text of the element with class 'attribute' is used when present; otherwise
                // the requested account number is used.
                if (schn != null)
                    n = schn.InnerText.Trim();
                else
                    n = executingAccount.AccountNumber;

                HISALS[StringPool.uXW14mXGd0(24628), 1] = n;

                string saldo = HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//div[@class='saldo']").InnerText.Trim();
                string currency = "";
                // ParseDecimal also fills currency through ref. The available amount below reuses
                // the same variable, so the currency it writes overrides the one found for the
                // balance.
                decimal? balance = Utilities.ParseDecimal(saldo, ref currency);
                if (balance.HasValue)
                {
                    HISALS[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(15996)] = Math.Abs(balance.Value);
                    HISALS[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(24280)] = balance.Value < decimal.Zero ? "D" : "C";
                    HISALS[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(16010)] = currency;
                }

                decimal? available = Utilities.ParseDecimal(HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//span[@class='verfuegung']").InnerText.Trim(), ref currency);
                if (available.HasValue)
                {
                    HISALS[StringPool.uXW14mXGd0(24906), StringPool.uXW14mXGd0(15996)] = Math.Abs(available.Value);
                    HISALS[StringPool.uXW14mXGd0(24906), StringPool.uXW14mXGd0(16010)] = currency;
                }
            }

            // Verify runs before the segment joins the response, in both branches.
            HISALS.Verify();
            transaction.ResponseSegments.Add(HISALS);
        }

        #region DKKKU
        /// <summary>
        /// Get the account transactions for a certain time period.
        /// </summary>
        /// <param name="bpdSegment">Bank Parameter Data segment</param>
        /// <param name="executingAccount">Account to be queried</param>
        /// <param name="transaction">Transactions to be used for the Answer</param>
        /// <param name="startDate">Start date [Optional]</param>
        /// <param name="endDate">End date, or DateTime.MinValue to use today's date [Optional]</param>
        protected override void ExecuteDKKKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate )
        {
            // Adds a fixed cookie for the last response URI before navigating, on every call.
            cookies.Add( LastResponseUri, new Cookie( "%5BBR_INBOX_A_RELIABLE_SETTINGS%5D", "%7B%22grOrder%22%3A%22umTime%22%7D" ) );

            // If the current page has a selected option, that option is loaded; otherwise a fixed
            // search page on Host is opened directly.
            HtmlNode sn = currentDoc.DocumentNode.SelectSingleNode("//option[@selected='selected']");
            if (sn == null)
                currentDoc = Load("https://" + Host + "/DkbTransactionBanking/content/BrokerJob/SearchBroker/SearchBroker.xhtml?$event=init&v=org.apache.myfaces.trinidad.faces.GET&menuId=accountList");
            else
                currentDoc = Load(sn);

            if (currentDoc.DocumentNode.SelectSingleNode("//a[@class='lastItem']") != null)
                currentDoc = Load(HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//a[@class='lastItem']"));

            AccountRow account = FindAccount(executingAccount.AccountNumber);
            if (account == null)
                throw new DetailedException( "Fehler im TAN-Verfahren", "Keine Informationen über das Guthaben für angegebene Konto erhalten." );

            // The account is picked by the visible option text, which must equal the stored
            // Reference exactly; otherwise the method stops with "Keine Konten erhalten."
            HtmlSelectBox selectBox = new HtmlSelectBox(HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//select[(starts-with(@name,'slコ') or starts-with(@name,'js_id')) and @id!='settingCcBillSelect']"));
            if (!selectBox.SelectOptionByText(account.Reference))
                throw new DetailedException( "Fehler im TAN-Verfahren", "Keine Konten erhalten." );

            // Klick auf Absenden von Fenster A

            currentDoc = SubmitForm(currentDoc);
            // SelectView only submits again when the view select does not already show the
            // requested text.
            currentDoc = SelectView(currentDoc, StringPool.uXW14mXGd0(25400));

            HtmlRadioButtonGroup radioButtonGroup = new HtmlRadioButtonGroup(HtmlWebScraper.SafeSelectNodes(currentDoc, "//input[@type='radio' and ( starts-with(@name,'slコ') or starts-with(@name,'js_id') )]"));
            // MinValue means "not given". The start falls back to 364 days before today, so the
            // default window covers 365 calendar days including today.
            if (endDate == DateTime.MinValue)
                endDate = DateTime.Today;

            if (startDate == DateTime.MinValue)
                startDate = DateTime.Today.AddDays(-364);

            // The radio button with value "F" selects the date range search; both dates are
            // entered as dd.MM.yyyy.
            radioButtonGroup.SelectRadioButton("F");

            // Von day bis day Felder ausfüllen

            HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//input[@id='searchPeriodRadio:from:day']").SetAttributeValue("value", startDate.ToString("dd.MM.yyyy"));
            HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//input[@id='searchPeriodRadio:to:day']").SetAttributeValue("value", endDate.ToString("dd.MM.yyyy"));

            currentDoc = SubmitForm(currentDoc);

            // Nun Seite auslesen

            if ( currentDoc.DocumentNode.SelectSingleNode( StringPool.uXW14mXGd0(25634) ) != null )
            {
                // When this node is on the result page, only an acknowledgement is returned and no
                // HIKAZ segment is built.
                transaction.Acknowledgement = Acknowledgement( "3000", "0010", "Es wurden folgende Hinweise zurückgemeldet:" );
                return;
            }

            BACSegment HIKAZ = new BACSegment("HIKAZ", 1);
            HIKAZ[StringPool.uXW14mXGd0(24188), 1] = executingAccount.AccountNumber;

            string currency = "";
            // Removes "Saldo zum " and "(vorläufig)" so only the date text is left. "heute" is
            // accepted as the current time; any other text that does not parse throws.
            string b = HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//span[@class='date']").InnerText.Trim().Replace("Saldo zum ", "");
            b = b.Replace("(vorläufig)", "").Trim();

            DateTime? n = Utilities.ParseDate(b);
            if (n == null)
            {
                if (b == "heute")
                    n = DateTime.Now;
                else
                    throw new ValidationException("DKB scraping: Can't parse balance date: " + b);
            }

            HIKAZ[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(24264)] = n.Value;
            // The balance sign uses >= 0, so a zero balance is flagged "C". The currency field is
            // always written as "EUR", whatever currency the parse returned.
            decimal? balance = Utilities.ParseDecimal(Utilities.HtmlDecode(HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//div[@class='saldo']").InnerText.Trim()), ref currency);

            HIKAZ[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(15996)] = Math.Abs(balance.Value);
            HIKAZ[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(16010)] = "EUR";
            HIKAZ[StringPool.uXW14mXGd0(24230), StringPool.uXW14mXGd0(24280)] = balance.Value >= decimal.Zero ? "C" : "D";

            // num is the next entry number and is passed by ref through both AssembleHIKAZ calls,
            // so the entries of the two views are numbered consecutively.
            int num = 1;
            currentDoc = AssembleHIKAZ( currentDoc, executingAccount, HIKAZ, ref num );
            currentDoc = SelectView( currentDoc, StringPool.uXW14mXGd0(26288) );
            currentDoc = AssembleHIKAZ( currentDoc, executingAccount, HIKAZ, ref num );

            // num still 1 means neither view added an entry; an acknowledgement with the
            // no-results code is returned instead of the segment.
            if (num == 1)
            {
                transaction.Acknowledgement = Acknowledgement("3000", new string[,] { { "0020", "Bei den angegebenen Suchkriterien wurden keine Umsätze gefunden." }, { "0010", "Es wurden folgende Hinweise zurückgemeldet:" } });
                return;
            }

            HIKAZ.Verify();
            transaction.ResponseSegments.Add(HIKAZ);
		}

        /// <summary>
        /// The doc argument is not read: the form is looked up by id in currentDoc, then posted
        /// with a node selected inside it, and the answer is checked with CheckHtmlResult.
        /// </summary>
        private HtmlDocument SubmitForm(HtmlDocument doc)
        {
            HtmlNode form = HtmlWebScraper.SafeGetElementById(currentDoc, StringPool.uXW14mXGd0(26306));
            return CheckHtmlResult(Post(HtmlWebScraper.SafeSelectSingleNode(form, StringPool.uXW14mXGd0(26334)), form));
        }

        /// <summary>
        /// Returns doc unchanged if the view select is missing or already shows optionText;
        /// otherwise it selects that option, throws if no option has that text, and submits the
        /// form.
        /// </summary>
        private HtmlDocument SelectView(HtmlDocument doc, string optionText)
        {
            HtmlNode selectNode = doc.DocumentNode.SelectSingleNode(StringPool.uXW14mXGd0(26366));
            if (selectNode != null)
            {
                HtmlSelectBox selectBox = new HtmlSelectBox(selectNode);
                if (selectBox.GetSelectedOption().InnerText != optionText)
                {
                    if (!selectBox.SelectOptionByText(optionText))
                        throw new ValidationException(StringPool.uXW14mXGd0(26444) + optionText + StringPool.uXW14mXGd0(294));

                    return SubmitForm(doc);
                }
            }

            return doc;
        }
        
        /// <summary>
        /// Adds the entries of all result pages to the segment.
        /// </summary>
        /// <param name="doc">The page holding the first result rows.</param>
        /// <param name="account">The account the entries belong to.</param>
        /// <param name="HIKAZ">The segment receiving the entries.</param>
        /// <param name="num">Number of the next entry.</param>
        /// <returns>The last loaded page.</returns>
        private HtmlDocument AssembleHIKAZ(HtmlDocument doc, BACAccount account, BACSegment HIKAZ, ref int num)
        {
            // Removes a fixed string from the raw page text and re-parses it before any query runs
            // on the page.
            doc.LoadHtml( doc.Text.Replace( StringPool.uXW14mXGd0(26524), "" ) );

            HtmlNode nextPage = null;
            HtmlNodeCollection rows;
            // billingDate is read from a field already stored in the HIKAZ segment and is only
            // used for credit-card rows.
            DateTime billingDate = HIKAZ.GetGDDate( HIKAZ.GetDEGPos( StringPool.uXW14mXGd0(26540), 1 ), StringPool.uXW14mXGd0(26572), 1 );
            // The page is treated as the credit-card view when the view select shows the same text
            // the first SelectView call in ExecuteDKKKU requested.
            bool creditCardView = new HtmlSelectBox( HtmlWebScraper.SafeSelectSingleNode( doc, StringPool.uXW14mXGd0(26366) ) ).GetSelectedOption().InnerText == StringPool.uXW14mXGd0(25400);

            do
            {
                // No rows on the first page ends the method right away, leaving num unchanged.
                rows = doc.DocumentNode.SelectNodes( StringPool.uXW14mXGd0(26586) );
                if ( rows == null )
                    return doc;

                foreach ( HtmlNode row in rows )
                {
                    string entry = StringPool.uXW14mXGd0(26622) + num;

                    if ( creditCardView )
                    {
                        // While this BACConfig flag is off, credit-card rows are skipped before
                        // num is raised, so they leave no gap in the numbering.
                        if ( !BACConfig.DKBCreditCardBilled )
                            continue;

                        HIKAZ[entry, StringPool.uXW14mXGd0(26672)] = billingDate;
                        HIKAZ[entry, StringPool.uXW14mXGd0(26714)] = billingDate;
                        HIKAZ[entry, StringPool.uXW14mXGd0(26740)] = billingDate;
                        HIKAZ[entry, StringPool.uXW14mXGd0(26772)] = false;
                    }
                    else
                    {
                        DateTime? bookingDate = null;
                        // The date cell holds two 8-character dates. In a 16-character cell,
                        // characters 0–7 give the booking date and characters 8–15 the value date,
                        // which fills two fields. A cell of 8 characters or fewer leaves the
                        // booking date unset and throws.
                        string dates = HtmlWebScraper.SafeSelectSingleNode( row, StringPool.uXW14mXGd0(26812) ).InnerText.Trim();
                        if ( dates.Length > 8 )
                            bookingDate = Utilities.ParseDate( dates.Substring( 0, 8 ) );

                        if ( bookingDate.HasValue )
                            HIKAZ[entry, StringPool.uXW14mXGd0(26672)] = bookingDate;
                        else
                            throw new ValidationException( StringPool.uXW14mXGd0(26830) + dates + StringPool.uXW14mXGd0(6506) );

                        DateTime? valueDate = null;
                        if ( dates.Length - 8 > 0 )
                            valueDate = Utilities.ParseDate( dates.Substring( dates.Length - 8 ) ).Value;

                        if ( valueDate.HasValue )
                        {
                            HIKAZ[entry, StringPool.uXW14mXGd0(26714)] = valueDate;
                            HIKAZ[entry, StringPool.uXW14mXGd0(26740)] = HIKAZ[entry, StringPool.uXW14mXGd0(26714)];
                        }
                        else
                            throw new ValidationException( StringPool.uXW14mXGd0(26896) + dates + StringPool.uXW14mXGd0(6506) );

                        HIKAZ[entry, StringPool.uXW14mXGd0(26772)] = true;
                    }

                    HIKAZ[entry, StringPool.uXW14mXGd0(26962)] = account.AccountNumber;

                    string amountText = HtmlWebScraper.SafeSelectSingleNode( row, StringPool.uXW14mXGd0(26986) ).InnerText.Trim();
                    decimal? originalAmount = null;
                    // An amount that does not parse directly is split with a pattern. The first
                    // part becomes the amount and the second the original amount, which must parse
                    // or the row throws.
                    decimal? amount = Utilities.ParseDecimal( amountText );
                    if ( !amount.HasValue )
                    {
                        string[] amountParts = Regex.Split( amountText, StringPool.uXW14mXGd0(27004) );
                        amount = Utilities.ParseDecimal( amountParts[0] );
                        originalAmount = Utilities.ParseDecimal( amountParts[1] );
                        if ( !originalAmount.HasValue )
                            throw new ValidationException( StringPool.uXW14mXGd0(27020) + amountParts[1] + StringPool.uXW14mXGd0(294) );
                    }

                    HIKAZ[entry, StringPool.uXW14mXGd0(27092)] = Math.Abs( amount.Value );
                    HIKAZ[entry, StringPool.uXW14mXGd0(27134)] = amount.Value >= decimal.Zero ? "C" : "D";

                    string description = HtmlWebScraper.SafeSelectSingleNode( row, StringPool.uXW14mXGd0(27208) ).InnerText.Trim();
                    if ( originalAmount.HasValue )
                    {
                        // With an original amount, the description is split with the same pattern.
                        // The second part and the original amount are stored only when exactly two
                        // parts come out; the first part always becomes the description.
                        string[] descriptionParts = Regex.Split( description, StringPool.uXW14mXGd0(27004) );
                        if ( descriptionParts.Length == 2 )
                        {
                            HIKAZ[entry, StringPool.uXW14mXGd0(27226)] = Math.Abs( originalAmount.Value );
                            HIKAZ[entry, StringPool.uXW14mXGd0(27268)] = originalAmount.Value >= decimal.Zero ? "C" : "D";
                            HIKAZ[entry, StringPool.uXW14mXGd0(27342)] = descriptionParts[1];
                        }

                        HIKAZ[entry, StringPool.uXW14mXGd0(27392)] = descriptionParts[0];
                    }
                    else
                        HIKAZ[entry, StringPool.uXW14mXGd0(27392)] = description;

                    HIKAZ[entry, StringPool.uXW14mXGd0(15724)] = StringPool.uXW14mXGd0(23806);

                    // The text is decoded, wrapped at 25 characters and converted line by line.
                    // Only the first four lines are stored, and any missing line is stored as a
                    // single space.
                    string[] paragraphs = Utilities.WrapText( Utilities.HtmlDecode( HtmlWebScraper.SafeSelectSingleNode( row, StringPool.uXW14mXGd0(27442) ).InnerText.Trim() ), 25 );

                    for ( int i = 0; i < paragraphs.Length; i++ )
                        paragraphs[i] = VELSAFEN.Net.Tools.ConvertStringToHBCI( paragraphs[i], true );

                    HIKAZ[entry, StringPool.uXW14mXGd0(27460)] = paragraphs.Length > 0 ? paragraphs[0] : " ";
                    HIKAZ[entry, StringPool.uXW14mXGd0(27514)] = paragraphs.Length > 1 ? paragraphs[1] : " ";
                    HIKAZ[entry, StringPool.uXW14mXGd0(27568)] = paragraphs.Length > 2 ? paragraphs[2] : " ";
                    HIKAZ[entry, StringPool.uXW14mXGd0(27622)] = paragraphs.Length > 3 ? paragraphs[3] : " ";

                    // Writes the same flag the branch above already set: false for credit-card
                    // rows, true for the others.
                    HIKAZ[entry, StringPool.uXW14mXGd0(26772)] = !creditCardView;
                    num = num + 1;
                }

                // Follows the next-page link with CheckHtmlResult and keeps looping while both a
                // link and rows on the new page exist. The returned document is the last page
                // loaded.
                nextPage = doc.DocumentNode.SelectSingleNode( StringPool.uXW14mXGd0(27676) );
                if ( nextPage != null )
                {
                    doc = CheckHtmlResult( Load( nextPage ) );
                    rows = doc.DocumentNode.SelectNodes( StringPool.uXW14mXGd0(26586) );
                }
            } while ( nextPage != null && rows != null );

            return doc;
		}
        #endregion

        public void ExecuteDKKAU()
        {
        }

        public void ExecuteDKKKA()
        {
        }
        #endregion

        /// <summary>
        /// One account found on the overview page. It holds the reference text used to select the
        /// account and, when available, the data that replaces a detail page visit.
        /// </summary>
        private class AccountRow
        {
            public string Reference;
            /// <summary>
            /// Set only when the contact is web-scraped; FindAccount falls back to it when no
            /// MatchedAccountNumber fits.
            /// </summary>
            public string SegmentId;
            public string MatchedAccountNumber;
            /// <summary>
            /// Null when the overview row had no detail link, in which case Date and Amount may
            /// hold the values read from the row.
            /// </summary>
            public HtmlNode DetailLink;
            public DateTime? Date;
            public decimal? Amount;
        }
    }
}
