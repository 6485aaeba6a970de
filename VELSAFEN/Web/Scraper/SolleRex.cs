/*
 * Logs into a card portal by filling in and posting its HTML login form, then reads the card table
 * on the page that comes back to answer account-list, balance and card-turnover requests as
 * banking segments. Login stores that page in tankFuellung, and the navigation property re-queries
 * its rows on each read, so ProcessHKVVB, ExecuteHKSAL, ExecuteDKKKU and Logout all depend on
 * Login having run first. Pages loaded after a post or link are passed through filledTank, which
 * turns known error layouts into exceptions before any parsing. For turnovers, one card's detail
 * page and then each of its page options are parsed, merged, sorted by booking date and written as
 * numbered entries of a single HIKAA segment.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;

using VELSAFEN.Net;
using VELSAFEN.Net.Swift;

using MessageException = Errors.ProcessingException;
using KeyedException = ErrorDetails.DetailedException;

using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using System.IO.Compression;

namespace VELSAFEN.Web.Scraper
{
    public class SolleRex : BACWebScraper
    {
        public const string CREDITCARD_BANKCODE = "00000000";

        /// <summary>
        /// Static, so it is shared by every instance, and each constructor call passes it by ref to
        /// RetrieveBPDs.
        /// </summary>
        static BACSegments supportedVersions = new BACSegments();

        /// <summary>
        /// Group 1 is a run of X, x or spaces. Groups 2 to 5 are four blocks of four characters;
        /// the middle two allow * for masked digits. Group 6 is the letters and spaces straight
        /// after the last block, followed by a comma and a tail with no further comma. For "1234
        /// **** **** 5678 A B,x", group 2 is "1234", group 5 is "5678" and group 6 is " A B".
        /// </summary>
        protected static Regex creditCardNumberAndNameRegex = new Regex(@"^(X|x| )*([0-9]{4}) ([0-9*]{4}) ([0-9*]{4}) ([0-9]{4})([a-zA-Z ]+),[^,]*?$");
        /// <summary>
        /// Matches option texts of the form "dd.MM.-dd.MM.yyyy". Group 1 is the day-month start
        /// part with its trailing dot, and group 2 is the full end part including the year.
        /// </summary>
        protected static Regex dateMonthAndYearRegex = new Regex(@"^([0-9]+\.[0-9]+\.)-([0-9]+\.[0-9]+\.[0-9]+)$");

        /// <summary>
        /// Only Login assigns this, with the page reached after the last login post. navigation and
        /// Logout read from it, so they see nothing useful before a login.
        /// </summary>
        private HtmlDocument tankFuellung;
        /// <summary>
        /// Set at the start of every Login by comparing contact.UserID with a fixed value. It
        /// switches the host URLs in Login and Logout and the pagination XPath in ExecuteDKKKU.
        /// </summary>
        private bool vPay = false;
        /// <summary>
        /// Builds a new list on every read. It holds one entry, "Kartennummer", which Login reads
        /// through security.getParameter and writes into the cardnumber field. Both length limits
        /// are 5.
        /// </summary>
        public override List<ParameterInfo> Parameters
        {
            get
            {
                return new List<ParameterInfo>(new ParameterInfo[] {
                    new ParameterInfo() { ID = "Kartennummer", Name = "Kartennummer", Info = "Die 16-stellige Nummer Ihrer Visa-Karte", Type=ParameterType.Number, MinLength=5, MaxLength=5, ShowCrypted=true, IsPassword = false} });
            }
        }

        /// <summary>
        /// HtmlNode.ElementsFlags is a static dictionary, so making "strong" overlappable affects
        /// every HtmlDocument parsed afterwards in the process. Remove comes before Add because
        /// Dictionary.Add throws when the key already exists, which happens when a second instance
        /// is constructed. The PreRequest handler adds the header to each request and returns true
        /// every time.
        /// </summary>
        public SolleRex()
        {
            RetrieveBPDs(ref supportedVersions);
            HtmlNode.ElementsFlags.Remove("strong");
            HtmlNode.ElementsFlags.Add("strong", HtmlElementFlag.CanOverlap);

            PreRequest += delegate (BACHttpWebRequest request) 
            {
                request.Headers.Add("Sec-Fetch-Site: same-origin");
                return true; 
            };
        }

        private HtmlNodeCollection navigation
        {
            get
            {
                return HtmlWebScraper.SafeSelectNodes(tankFuellung, "//table[@id='depotTableFixed']//tr[@class!='tableHead']//td//input[@name='kk']/ancestor::tr[1]");
            }
        }

        /// <summary>
        /// Uses a default caption for the formerror case, which is the only branch that uses the
        /// caption.
        /// </summary>
        private static HtmlDocument filledTank(HtmlDocument stoerung)
        {
            return filledTank(stoerung, "Unknown error text not found.");
        }

        /// <summary>
        /// Checks four error layouts in a fixed order: the highlighted standard table cell, the
        /// nc_content_container div, a formerror span and a loginerror span. The first known phrase
        /// found raises a KeyedException. A page with none of these markers, or with markers but
        /// none of the listed phrases, is returned unchanged, so callers can chain Load or Post
        /// straight into it. The n argument becomes the exception caption only for formerror text.
        /// </summary>
        private static HtmlDocument filledTank(HtmlDocument stoerung, string n)
        {
            HtmlNode unknownFormError = stoerung.DocumentNode.SelectSingleNode("//table[@class='standard framefullwidth framehighlight'] //tr//td");
            if (unknownFormError != null)
            {
                string unknownFormErrorText = unknownFormError.InnerText.Trim();
                if (unknownFormErrorText.Contains("Der aufzurufende Dienst ist außerhalb des Betriebszeitfensters"))
                {
                    HtmlNode infoNode = stoerung.DocumentNode.SelectSingleNode("//td[@class=\"standard\"]//p[@class=\"info\"]");
                    // Falls back to the matched phrase itself when the info paragraph is missing,
                    // so the exception always carries some text.
                    string infoText = infoNode != null ? infoNode.InnerText.Trim() : null;
                    if (infoText == null)
                    {
                        infoText = "Der aufzurufende Dienst ist außerhalb des Betriebszeitfensters";
                    }
                    throw new KeyedException("Login fehlgeschlagen", infoText);
                }
                else if (unknownFormErrorText.Contains("Fehler im Programm"))
                {
                    throw new KeyedException("Login fehlgeschlagen", "Bind failed");
                }
            }

            // Only three specific phrases inside this container throw; any other content in it
            // lets checking continue.
            HtmlNode errorLayout = stoerung.DocumentNode.SelectSingleNode("//div[@id=\"nc_content_container\"]");
            if (errorLayout != null)
            {
                if (errorLayout.InnerText.Trim().Contains("Whoops, da ist etwas schief gelaufen!"))
                {
                    throw new KeyedException("Login fehlgeschlagen", errorLayout.InnerText.Trim() + ". Ihre Bankzugangsdaten werden von uns nicht verarbeitet.");
                }
                else if (errorLayout.InnerText.Trim().Contains("technischen Problemen in diesem Bereich"))
                {
                    throw new KeyedException("Login fehlgeschlagen", errorLayout.InnerText.Trim() + ". Ihre Bankzugangsdaten werden von uns nicht verarbeitet.");
                }
                else if (errorLayout.InnerText.Trim().Contains("Leider ist gerade ein Fehler aufgetreten"))
                {
                    throw new KeyedException("Login fehlgeschlagen", "Die Seite contoKennung.html konnte nicht geladen werden");
                }
            }

            HtmlNode errorMessageSpan = null;
            // The span text is HTML-decoded before the empty test, so a span holding only
            // whitespace does not throw.
            if ((errorMessageSpan = stoerung.DocumentNode.SelectSingleNode("//span[@class=\"formerror\"]")) != null)
            {
                string errorText = Tools.HtmlDecode(errorMessageSpan.InnerText.Trim());
                if (errorText.Length > 0)
                {
                    throw new KeyedException(n, errorText);
                }
            }

            // A loginerror span throws only for the wrong-entry phrase; other texts in it fall
            // through and the page is returned.
            errorMessageSpan = stoerung.DocumentNode.SelectSingleNode("//div[@class=\"loginerror\"] /span");
            if (errorMessageSpan != null)
            {
                if (errorMessageSpan.InnerText.Trim().Contains("falsch eingegeben wurde"))
                {
                    throw new KeyedException("Login fehlgeschlagen", "Your credentials could not be verified.");
                }
            }

            return stoerung;
        }
        private bool IsVPay()
        {
            return vPay;
        }
        /// <summary>
        /// Chooses the start URL from vPay and loads it into currentDoc. It requires all four
        /// fields konto1 to konto3 and cardnumber. It fills them from the 12-character UserID and
        /// the Kartennummer parameter, selects an option, and posts. The result goes through
        /// filledTank into both currentDoc and tankFuellung. If the result contains a "tanken"
        /// element, a second POST form is submitted and its result replaces both fields again.
        /// </summary>
        protected override void Login(BACMessage message)
        {
            // Reassigned on every login, so the flag always reflects the current contact rather
            // than an earlier one.
            vPay = contact.UserID == "5705202100806303954";
            string visaUrl = null;
            if (IsVPay())
            {
                visaUrl = "https://visa.db-privatkundenkarte.de";
            }
            else
            {
                visaUrl = "https://kreditkarte.draratia.de/ibs-app/nc/showPage/ibs_login?CKI=1";
            }
            currentDoc = Load(visaUrl);

            HtmlNode account1 = currentDoc.GetElementbyId("konto1");
            HtmlNode account2 = currentDoc.GetElementbyId("konto2");
            HtmlNode account3 = currentDoc.GetElementbyId("konto3");

            HtmlNode card = currentDoc.GetElementbyId("cardnumber");

            // The page-structure check runs before the UserID check, so a changed or error page is
            // reported even when the input is valid. Any of the three error exceptions ends the
            // login.
            if (account1 == null || account2 == null || account3 == null || card == null)
            {
                if (currentDoc.DocumentNode.SelectSingleNode("//div[@class=\"loginerror\"]") != null)
                {
                    throw new KeyedException("Login fehlgeschlagen", "Es ist ein Fehler aufgetreten, bitte versuchen Sie es später noch einmal oder wählen Sie den Support auf der Webseite www.visa.de");
                }
                else if (currentDoc.DocumentNode.SelectSingleNode("//div[@id=\"nc_content_container\"]") != null)
                {
                    throw new KeyedException("Login fehlgeschlagen", "Es ist ein Fehler aufgetreten, bitte versuchen Sie es später noch einmal oder wählen Sie den Support auf der Webseite www.visa.de");
                }
                throw new MessageException("DraraTia Webseite geändert");
            }
            // This check guards the Substring calls below: with fewer than 12 characters,
            // Substring(10, 2) would throw ArgumentOutOfRangeException.
            if (contact.UserID.Length != 12)
            {
                throw new KeyedException("Login fehlgeschlagen", "Ihre Karte muss aus genau 16 Ziffern bestehen!");
            }
            // Splits the ID 3/7/2. For example, "ABCDEFGHIJKL" becomes "ABC", "DEFGHIJ" and "KL".
            account1.SetAttributeValue("value", contact.UserID.Substring(0, 3));
            account2.SetAttributeValue("value", contact.UserID.Substring(3, 7));
            account3.SetAttributeValue("value", contact.UserID.Substring(10, 2));
            card.SetAttributeValue("value", security.getParameter("Kartennummer"));

            // Selects option 1 of the KKWebIdf select box before the form is posted.
            new HtmlSelectBox(HtmlWebScraper.SafeGetElementById(currentDoc, "KKWebIdf")).SelectOption(1);

            if (IsVPay())
            {
                // The cookie is added for the login URI before the post so that it is sent with
                // that request.
                cookies.Add(new Uri("https://visa.db-privatkundenkarte.de/be/pm/login.jsp"), new Cookie("urlaction", "StartSeiteLadenAmLogin&sessionUpdate=true"));
                tankFuellung = currentDoc = filledTank(Post(currentDoc, "https://visa.db-privatkundenkarte.de/be/pm/login.jsp"));
            }
            else
            {
                // The result is assigned to both fields in one statement, so navigation and later
                // parsing read the same page that filledTank checked.
                tankFuellung = currentDoc = filledTank(Post(HtmlWebScraper.SafeGetElementById(currentDoc, "button"), ""));
            }

            HtmlNode tanken = currentDoc.GetElementbyId("tanken");
            if (tanken != null)
            {
                // The leading // makes this search the whole document, not only the part below
                // tanken; the same applies to the two lookups that follow.
                HtmlNode save = tanken.SelectSingleNode("//form[@method='POST']");
                if (save == null)
                {
                    if (tanken.SelectSingleNode("//div[@class=\"errorbox\"] ") != null)
                    {
                        throw new KeyedException("Login fehlgeschlagen", "Es ist ein Fehler aufgetreten, bitte versuchen Sie es später noch einmal oder wählen Sie den Support auf der Webseite www.visa.de");
                    }
                    throw new MessageException("DraraTia Webseite geändert");
                }
                // In HTML, disabled controls are left out of form submission, so the attribute is
                // removed before posting to include userAction.
                tanken.SelectSingleNode("//input[@name=\"userAction\"]").Attributes.Remove("disabled");
                tankFuellung = currentDoc = filledTank(Post(tanken, save));
            }
        }

        /// <summary>
        /// Does nothing if no page was ever loaded. With vPay set, it loads the logout URL.
        /// Otherwise it follows the kk input found in the first row's third cell of tankFuellung;
        /// if there is no such input, nothing is requested.
        /// </summary>
        protected override void Logout(object n)
        {
            if (currentDoc != null)
            {
                if (IsVPay())
                {
                    Load("https://visa.db-privatkundenkarte.de/be/pm/login.jsp?urlaction=ausloggen");
                }
                else
                {
                    HtmlNode kk = tankFuellung.DocumentNode.SelectSingleNode("//tr[1] //td[3] //form //input[@name='kk']");
                    if (kk != null)
                    {
                        Load(kk);
                    }
                }
            }
        }

        /// <summary>
        /// Adds HIUPA first, then builds one HIUPD per navigation row whose text holds a card
        /// number. With bank data version 0, each HIUPD is returned in the response. With any other
        /// version, nothing is returned for the row; instead the account is looked up and
        /// registered as a custom account if it is not found. The acknowledgement is set at the end
        /// even when no row matched.
        /// </summary>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            transHKVVB.ResponseSegments.Add(AssembleHIUPA(contact));

            foreach (HtmlNode row in navigation)
            {
                // The purpose text comes from the first of td[2] or td[3] in document order. The
                // &nbsp; left in InnerText is replaced so the card-number regexes can match
                // spaces.
                string purposeText = HtmlWebScraper.SafeSelectSingleNode(row, "td[2] | td[3]").InnerText.Trim().Replace("&nbsp;", " ");

                // The card-and-name pattern and the plain card-number pattern are tried
                // separately, and either match admits the row. accountNumber is always taken from
                // the plain pattern, so when only the name pattern matches, the failed match's
                // Value is empty and so is accountNumber.
                Match accountNameMatch = creditCardNumberAndNameRegex.Match(purposeText);
                bool isCreditCardNumberAndName_Type = accountNameMatch.Success;

                Match creditCardNumberRegexResult = HtmlWebScraper.creditCardNumberRegex.Match(purposeText);
                if (isCreditCardNumberAndName_Type || creditCardNumberRegexResult.Success)
                {
                    // Strips dashes and spaces. "1234-5678-9012-3456" becomes "1234567890123456",
                    // and "1234 **** **** 5678" becomes "1234********5678".
                    string accountNumber = Regex.Replace(creditCardNumberRegexResult.Value, @"[- ]", "");

                    // The text of cell 3 is stored as Kreditlinie, and is also passed as the last
                    // lookup key to FindAccount below.
                    string stopLink = HtmlWebScraper.SafeSelectSingleNode(row, "td[3]").InnerText.Trim();

                    BACSegment upd = new BACSegment("HIUPD", 5);
                    upd["Konto", "KIK Kontonummer (-unterkontomerkmal)"] = accountNumber;
                    upd["Konto", "Kontoart"] = "280";
                    upd["Konto", "KIK Bankleitzahl (-oder Kreditinstitutscode)"] = contact.BankCode;
                    upd["Kontoart", 1] = "Kreditkarte";
                    upd["Kontoinhaber1", 1] = "Unbekannt";
                    // Group 6 is the holder name after the card number. If the
                    // name regex did not match, Groups[6].Value is an empty string.
                    SetAccountOwner(upd, accountNameMatch.Groups[6].Value);
                    upd["Kreditlinie", 1] = stopLink;
                    Utilities.AppendTransactionsToUpd(upd, new string[] { "HKSAL", "DKKKU" });
                    // Version 0 returns the segment to the caller. Other versions keep it only as
                    // the source for a newly created account.
                    if (contact.BankData.Version == 0)
                    {
                        transHKVVB.ResponseSegments.Add(upd);
                    }
                    else
                    {
                        BACAccount account = contact.Accounts.FindAccount(null, null, accountNumber, null, contact.BankCode, stopLink);
                        if (account == null)
                        {
                            account = new BACAccount(contact, upd);
                            account["Kategorie"] = "Kreditkarte";
                            contact.AddCustomAccount(account);
                        }
                    }
                }
            }
            transHKVVB.Acknowledgement = Acknowledgement("0020", "D", "0300::Alle verfügbaren Konten/Depots übermittelt");
        }

        /// <summary>
        /// Emits one HISAL per navigation row whose decoded text matches the card-number pattern
        /// and that either all accounts are requested for or whose number equals the executing
        /// account's. A null executingAccount with allAccounts false selects no row.
        /// </summary>
        protected override void ExecuteHKSAL(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool allAccounts)
        {
            foreach (HtmlNode row in navigation)
            {
                string purposeText = Tools.HtmlDecode(HtmlWebScraper.SafeSelectSingleNode(row, "td[2] | td[3]").InnerText).Trim();
                Match creditCardNumberRegexResult = HtmlWebScraper.creditCardNumberRegex.Match(purposeText);
                if (creditCardNumberRegexResult.Success)
                {
                    string accountNumber = Regex.Replace(creditCardNumberRegexResult.Value, @"[- ]", "");
                    if (allAccounts || (executingAccount != null && BACAccount.AreEqualAccountNumbers(executingAccount.AccountNumber, accountNumber)))
                    {
                        BACSegment segment = new BACSegment("HISAL", bpdSegment.Version);
                        segment["Kontoverbindung", "KIK Kontonummer (-unterkontomerkmal)"] = accountNumber;
                        segment["Kontoverbindung", "Kontoart"] = "280";
                        segment["Kontoverbindung", "KIK Bankleitzahl (-oder Kreditinstitutscode)"] = "12345678";

                        // Takes the text before the matched card number. For "Gold 1234 5678 9012
                        // 3456", Kontoart is "Gold".
                        segment["Kontoart", 1] = purposeText.Substring(0, creditCardNumberRegexResult.Groups[0].Index).Trim();
                        // The balance comes from the first span of cell 5. A value that fails to
                        // parse aborts the whole request, including rows already added.
                        decimal? balance = Utilities.ParseDecimal(HtmlWebScraper.SafeSelectSingleNode(row, "td[5]", ".//span[1]").InnerText);
                        if (balance == null)
                        {
                            throw new MessageException("Parse error (Could not interpret balance)");
                        }
                        segment["Saldo", 1] = HtmlWebScraper.SafeSelectSingleNode(row, "td[3]").InnerText.Trim();

                        // The sign is kept as a flag and the amount is stored without it. For
                        // example, -12.50 gives "C" and 12.50, while 0 or any positive value gives
                        // "D".
                        segment["SaldoMaster", "Saldo-Betrag"] = (balance < 0) ? "C" : "D";
                        segment["SaldoMaster", "Saldo (ohne evtl. Komma)"] = Math.Abs(balance ?? 0);
                        // The value date is the raw text of cell 3 copied from Saldo, not a parsed
                        // date.
                        segment["SaldoMaster", "Wertstellungsdatum"] = segment["Saldo", 1];

                        segment["SaldoMaster", "DatumKontostandsaenderung"] = DateTime.Today;

                        transaction.ResponseSegments.Add(segment);
                    }
                }
            }
            // An empty response means no row matched; this includes the case where navigation
            // found no rows at all.
            if (transaction.ResponseSegments.Count == 0)
            {
                transaction.Acknowledgement = Acknowledgement("0010", new string[,] { { "D", "9101::Ungültiger DIALOG-Kontext" }, { "3040", "TAN nicht zurück gesetzt." } });
            }
        }

        /// <summary>
        /// Follows the form inside sortierungLink2 when it exists and returns the resulting page
        /// after the error checks. Otherwise the same document is returned unchanged.
        /// </summary>
        protected HtmlDocument SortTurnoversDescending(HtmlDocument doc)
        {
            HtmlNode input = doc.DocumentNode.SelectSingleNode("//div[@id=\"sortierungLink2\"] //form[@method=\"post\"]");
            if (input != null)
            {
                return filledTank(Load(input));
            }
            return doc;
        }

        /// <summary>
        /// Acts only on the entry in contact.Accounts whose number and bank code equal the
        /// executing account's, so a null executingAccount produces no segment. For that account,
        /// it finds the first navigation row whose card number matches and loads its detail page.
        /// It parses that page and then every page option listed there, filters the merged
        /// movements by date, and writes them into the HIKAA segment. If no row matches, or no
        /// movement falls in range, error 9310 is thrown.
        /// </summary>
        protected override void ExecuteDKKKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate)
        {
            BACSegment MSGRMKKKUMaster = new BACSegment("HIKAA", 1);
            const string SCHEMA_DKKKU = "urn:schemas-root-org:iso:camt.052.001.06";

            foreach (BACAccount bacAccount in contact.Accounts)
            {
                if (executingAccount != null && executingAccount.AccountNumber == bacAccount.AccountNumber && executingAccount.BankCode == bacAccount.BankCode)
                {
                    CreditCardMovementCollection movementCollection = null;
                    HtmlDocument transaktionstabelle = null;
                    foreach (HtmlNode row in navigation)
                    {
                        string purposeText = Tools.HtmlDecode(HtmlWebScraper.SafeSelectSingleNode(row, "td[2] | td[3]").InnerText).Trim();
                        Match creditCardNumberRegexResult = HtmlWebScraper.creditCardNumberRegex.Match(purposeText);
                        if (creditCardNumberRegexResult.Success && BACAccount.AreEqualAccountNumbers(
                             executingAccount.AccountNumber,
                             Regex.Replace(creditCardNumberRegexResult.Value, @"[- ]", "")
                             )
                          )
                        {
                            // The detail page is reached by loading the same cell that held the
                            // card text, then passing it through the error checks and the sort
                            // form.
                            transaktionstabelle = SortTurnoversDescending(filledTank(Load(HtmlWebScraper.SafeSelectSingleNode(row, "td[2] | td[3]"))));

                            if (startDate.Equals(DateTime.MinValue))
                            {
                                // The default start is today minus max_DKKKU_Days; for example, a
                                // parameter of 90 gives the date 90 days before today. Because
                                // this assignment happens inside the matched row, the date filter
                                // after the loop sees the defaulted value.
                                startDate = DateTime.Today.Subtract(new TimeSpan((int)bpdSegment["Parameter", "max_DKKKU_Days"], 0, 0, 0));
                            }

                            if (endDate.Equals(DateTime.MinValue))
                            {
                                // DateTime.Now includes the time of day, so movements booked today
                                // at midnight still pass the end-date test below.
                                endDate = DateTime.Now;
                            }

                            MSGRMKKKUMaster["Konto1", 1] = executingAccount.AccountNumber;
                            MSGRMKKKUMaster["KontoMaster1", 1] = contact.UserID;
                            MSGRMKKKUMaster["Zugelassene_Kontomerkmale1", 1] = contact.UserID;

                            HtmlNode uebersichtTable = HtmlWebScraper.SafeSelectSingleNode(transaktionstabelle.DocumentNode, ".//div[@id=\"ss_overview_uebersicht\"]");

                            string saldenWaehrung = HtmlWebScraper.SafeSelectSingleNode(uebersichtTable, "./table[2] //div[@class=\"ss_std_content_value\"]/span").InnerText.Trim();
                            // saldenWaehrung is passed by ref, so ParseDecimal may change it
                            // before it is stored as CategoryPurpose_Proprietary. The amount is
                            // parsed from the whole overview text.
                            decimal? saldo = Utilities.ParseDecimal(uebersichtTable.InnerText.Trim(), ref saldenWaehrung);
                            MSGRMKKKUMaster["Saldo_auf_Kartengeld_CardAccounting_ItemAmounts1", "Saldo (ohne evtl. Komma)"] = Math.Abs(saldo ?? 0);
                            MSGRMKKKUMaster["Saldo_auf_Kartengeld_CardAccounting_ItemAmounts1", "Saldo-Betrag"] = (saldo < 0) ? "C" : "D";
                            MSGRMKKKUMaster["Saldo_auf_Kartengeld_CardAccounting_ItemAmounts1", "CategoryPurpose_Proprietary"] = saldenWaehrung;
                            MSGRMKKKUMaster["Saldo_auf_Kartengeld_CardAccounting_ItemAmounts1", "DatumKontostandsaenderung"] = DateTime.Now;

                            // This overload returns an empty collection rather than null when no
                            // rows match. That makes movementCollection non-null from here on,
                            // which the Add calls below and the null check after the loop rely on.
                            // Its entries are marked not booked, and rows whose date cannot be
                            // parsed are skipped.
                            movementCollection = ParseMovementCollection(transaktionstabelle, bacAccount,
                                   "./table/tbody/tr[.//td[contains(@class, 'ss_std_content_display_title') and contains(text(), 'Umsätze')]]", "./td[4]", "td[5]", "./td[2]");
                            HtmlNodeCollection pageOptions;
                            // The two hosts lay out pagination differently: the vPay path uses a
                            // positional XPath, while the other path selects by class.
                            if (IsVPay())
                            {
                                pageOptions = transaktionstabelle.DocumentNode.SelectNodes("div[1] //div[2] //div[2] //select[2] //option");
                            }
                            else
                            {
                                pageOptions = transaktionstabelle.DocumentNode.SelectNodes("//div[@class=\"ss_display_control\"] //select[@class=\"ss_select_pagination\"] //option");
                            }
                            if (pageOptions != null && pageOptions.Count > 0)
                            { //set display for more the one result page
                                //Konto Navigation durchlaufen:
                                foreach (HtmlNode row1 in pageOptions)
                                {
                                    // For option texts in "dd.MM.-dd.MM.yyyy" form, the period end
                                    // is the last day of the start part's month in the end part's
                                    // year. For example, month 2 in a non-leap year gives day 28.
                                    // Once startDate is later than that, the loop stops and no
                                    // later option is loaded. Option texts that do not match are
                                    // loaded without this check.
                                    Match dateSpanMatch = dateMonthAndYearRegex.Match(row1.InnerText.Trim());
                                    if (dateSpanMatch.Success)
                                    {
                                        string pStart = dateSpanMatch.Groups[1].Value;
                                        string pEnd = dateSpanMatch.Groups[2].Value;
                                        int lastMonth = DateTime.ParseExact(pStart, "dd.MM.", System.Globalization.CultureInfo.GetCultureInfo("de-DE")).Month;
                                        int year = Int16.Parse(pEnd.Substring(pEnd.LastIndexOf('.') + 1));

                                        DateTime endOfPeriod = new DateTime(year, lastMonth, DateTime.DaysInMonth(year, lastMonth));

                                        if (startDate > endOfPeriod) { break; }
                                    }

                                    // Each option is followed through its kr input. This overload
                                    // marks every row as booked and returns null when no rows
                                    // match, which the null check below handles.
                                    CreditCardMovementCollection movementCollection1 = ParseMovementCollection(
                                                  SortTurnoversDescending(filledTank(Load(HtmlWebScraper.SafeSelectSingleNode(row1, "./input[@name='kr']")))), bacAccount,
                                                  startDate, endDate, "./table/tbody/tr[.//td[contains(@class, 'ss_std_content_display_title') and contains(text(), 'Umsätze')]]", "./td[1] | ./td[3]", "./td[2]", "./td[4]", "td[5]"
                                    );
                                    if (movementCollection1 != null && movementCollection1.Count > 0)
                                    {
                                        foreach (CreditCardMovement cm in movementCollection1)
                                        {
                                            movementCollection.Add(cm);
                                        }
                                    }
                                }
                            }
                            // Stops after the first matching card row, so a second row with the
                            // same number is never read.
                            break;
                        }
                    }
                    // Still null only when no navigation row matched the executing account,
                    // because a matched row always assigns the collection.
                    if (movementCollection == null)
                    {
                        throw new KeyedException("9310", "Keine Umsätze zum angegebenen Zeitraum verfügbar");
                    }
                    // Sorts by BookingDate only, and List.Sort is unstable, so movements with
                    // equal booking dates may change order. First-page rows without a booking-date
                    // cell keep DateTime.MinValue; since startDate is no longer MinValue here, the
                    // filter below drops them.
                    movementCollection.Sort();

                    // Numbers the entries from 1. For example, the first kept movement is written
                    // under the key ending "StatementOfItems1".
                    int i = 1;
                    foreach (CreditCardMovement movement in movementCollection)
                    {
                        if (startDate == DateTime.MinValue || movement.BookingDate >= startDate)
                        {
                            if (endDate == DateTime.MinValue || movement.BookingDate <= endDate)
                            {
                                // Stores whichever contact account shares the last five characters
                                // of the executing account's number.
                                MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "A_InteraccountSettlementConstituent_Identification_PartyIdentification35_Identification_Account"] = ResolveMoneyServiceKartengeldkontoUmsatzLastschrift(executingAccount.AccountNumber);
                                MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "EntryDate"] = movement.BookingDate;
                                MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "TransactionDate"] = movement.Date;
                                MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "Amount"] = Math.Abs(movement.BookingAmount);
                                MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "CategoryPurpose_Proprietary"] = SCHEMA_DKKKU;
                                // As with the balance, negative amounts map to "C" and all others
                                // to "D", and the amount itself is stored without its sign.
                                MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "Indicator"] = (movement.BookingAmount < 0) ? "C" : "D";
                                // TransactionText positions 0 to 3 fill the text, info, merchant
                                // and region fields in that order. Any position missing from the
                                // list is written as "Unbekannt".
                                if (movement.TransactionText.Count > 0)
                                { //Umsatztext
                                    MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "AdditionalTransactionInformation"] = Utilities.HtmlDecode(movement.TransactionText[0]);
                                }
                                else
                                {
                                    MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "AdditionalTransactionInformation"] = "Unbekannt";
                                }
                                if (movement.TransactionText.Count > 1)
                                { //Info-Oberzeile
                                    MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "Info"] = Utilities.HtmlDecode(movement.TransactionText[1]);
                                }
                                else
                                {
                                    MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "Info"] = "Unbekannt";
                                }
                                if (movement.TransactionText.Count > 2)
                                {//Händler, Ort, Währung
                                    MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "MerchantData"] = Utilities.HtmlDecode(movement.TransactionText[2]);
                                }
                                else
                                {
                                    MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "MerchantData"] = "Unbekannt";
                                }
                                if (movement.TransactionText.Count > 3)
                                {//Region
                                    MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "Region"] = Utilities.HtmlDecode(movement.TransactionText[3].Trim());
                                }
                                else
                                {
                                    MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "Region"] = "Unbekannt";
                                }
                                // Carries IsBooked over: false for first-page movements and true
                                // for movements read from page options.
                                MSGRMKKKUMaster["Zeitraum_Romanische_InteraccountSettlementCycle_CardAccounting_StatementOfItems" + i, "OutOfLimit"] = movement.IsBooked;
                                i++;
                            }
                        }
                    }
                    // If i is still 1, no movement fell inside the date range, even if some were
                    // parsed.
                    if (i == 1)
                    {
                        throw new KeyedException("9310", "Keine Umsätze zum angegebenen Zeitraum verfügbar");
                    }

                    // Verify is called before the segment is added, so the response never receives
                    // an unverified segment.
                    MSGRMKKKUMaster.Verify();
                    transaction.ResponseSegments.Add(MSGRMKKKUMaster);
                }
            }
        }

        /// <summary>
        /// Returns null for a null document or when no rows match. Every row becomes one movement
        /// marked as booked. BookingDate is set only when the booking-date node exists. A date that
        /// cannot be parsed becomes DateTime.MinValue, but an amount that cannot be parsed throws.
        /// </summary>
        static CreditCardMovementCollection ParseMovementCollection(HtmlDocument doc, BACAccount account, DateTime firstDateFilter, DateTime lastDateFilter,
                      string selectTurnoversRows, string selectDate, string bookingDateIfExists, string amount, string purpose)
        {
            if (doc == null) { return null; }

            HtmlNodeCollection rows = doc.DocumentNode.SelectNodes(selectTurnoversRows);
            if (rows == null || rows.Count == 0)
            {
                return null;
            }

            CreditCardMovementCollection movements = new CreditCardMovementCollection();
            CreditCardMovement movement = null;
            foreach (HtmlNode row in rows)
            {
                movement = new CreditCardMovement();
                movement.IsBooked = true;
                HtmlNode bookingDateWrapper = row.SelectSingleNode(bookingDateIfExists);
                if (bookingDateWrapper != null)
                {
                    movement.BookingDate = Utilities.ParseDate(bookingDateWrapper.InnerText) ?? DateTime.MinValue;
                }
                movement.Date = Utilities.ParseDate(HtmlWebScraper.SafeSelectSingleNode(row, selectDate, ".//div[1]").InnerText) ?? DateTime.MinValue;
                decimal? parsedValue = Utilities.ParseDecimal(HtmlWebScraper.SafeSelectSingleNode(row, amount, ".//span[1]").InnerText.Trim());
                if (parsedValue == null)
                {
                    throw new MessageException("Parse error (Could not interpret value)");
                }
                // After the null check above, this simply takes the parsed value.
                movement.BookingAmount = parsedValue ?? 0;
                HtmlNode purposeDiv = row.SelectSingleNode(purpose);
                if (purposeDiv != null)
                {
                    movement.TransactionText = new List<string>();
                    // The purpose cell's HTML is flattened by turning &nbsp; and "<br />" into
                    // spaces. WrapPurpose then splits it into chunks, and each chunk is converted
                    // by Tools.ConvertStringToHBCI.
                    foreach (string purposeChunk in Utilities.WrapPurpose(purposeDiv.InnerHtml.Trim().Replace("&nbsp;", " ").Replace("<br />", " ")))
                    {
                        movement.TransactionText.Add(Tools.ConvertStringToHBCI(purposeChunk, false));
                    }
                }

                movements.Add(movement);
            }
            return movements;
        }

        /// <summary>
        /// Returns an empty collection, never null, when nothing matches. Movements are marked not
        /// booked. A booking date is read only when the selector is non-null and its node exists.
        /// </summary>
        static CreditCardMovementCollection ParseMovementCollection(HtmlDocument doc, BACAccount account,
               string selectDateDiv, string amount, string selectPurposeDiv, string selectBookingDateElement)
        {
            CreditCardMovementCollection movements = new CreditCardMovementCollection();
            HtmlNodeCollection divsWithDate = doc.DocumentNode.SelectNodes(selectDateDiv);
            if (divsWithDate == null)
            {
                return movements;
            }
            foreach (HtmlNode date in divsWithDate)
            {
                DateTime parsedDate = Utilities.ParseDate(HtmlWebScraper.SafeSelectSingleNode(date, "./td[1] | ./td[3]", ".//div[contains(@class, 'ss_expanded_transaction_content_row_value')]").InnerText) ?? DateTime.MinValue;
                // This matches the date part of DateTime.MinValue, which is what a failed parse
                // yields. Such rows are skipped silently, while an unreadable amount throws.
                if (parsedDate.Day == 1 && parsedDate.Month == 1 && parsedDate.Year == 1)
                {
                    continue;
                }

                CreditCardMovement movement = new CreditCardMovement();
                movement.Date = parsedDate;

                if (selectBookingDateElement != null)
                {
                    HtmlNode bookingDateRow = date.SelectSingleNode(selectBookingDateElement);
                    if (bookingDateRow != null)
                    {
                        movement.BookingDate = Utilities.ParseDate(bookingDateRow.InnerText) ?? DateTime.MinValue;
                    }
                }

                decimal? parsedValue = Utilities.ParseDecimal(HtmlWebScraper.SafeSelectSingleNode(date, amount, ".//span[1]").InnerText.Trim());
                if (parsedValue == null)
                {
                    throw new MessageException("Parse error (Could not interpret value)");
                }
                movement.BookingAmount = parsedValue ?? 0;

                movement.IsBooked = false;

                HtmlNode purposeDiv = date.SelectSingleNode(selectPurposeDiv);
                if (purposeDiv != null)
                {
                    movement.TransactionText = new List<string>();
                    foreach (string purposeChunk in Utilities.WrapPurpose(purposeDiv.InnerHtml.Trim().Replace("&nbsp;", " ").Replace("<br />", " ")))
                    {
                        movement.TransactionText.Add(Tools.ConvertStringToHBCI(purposeChunk, false));
                    }
                }

                movements.Add(movement);
            }
            return movements;
        }

        /// <summary>
        /// Reads a date from the second standard table and a new balance from the last row of the
        /// expanded transaction pane. If that balance exists, it loads a page through a form on the
        /// overview and reads an older balance from it. A synthetic "Kontostandsänderung" line is
        /// added only when all the listed conditions hold.
        /// </summary>
        void MT940AssembleHSTAModified(BACSwiftInterimTransactionReport transaction, BACSwiftStatement MT940, HtmlDocument turnovers)
        {
            DateTime? newDate = Utilities.ParseDate(HtmlWebScraper.SafeSelectSingleNode(turnovers, "//table[@class=\"standard\"][2]//tbody/tr[2]/td[1]").InnerText);

            HtmlNode newSaldo = turnovers.DocumentNode.SelectSingleNode(
                "//div[@id=\"nc_ibs_transaction_history_result_pane\"]//div[contains(@class, 'ss_expanded_transaction_content')]//div[contains(@class, 'ss_expanded_transaction_content_row_last')]//div[contains(@class, 'ss_expanded_transaction_content_row_value')]");
            if (newSaldo != null)
            {
                decimal saldoBetrag = Utilities.ParseDecimal(newSaldo.InnerText).Value;

                HtmlNode alterSaldo = HtmlWebScraper.SafeSelectSingleNode(filledTank(Load(HtmlWebScraper.SafeGetElementById(turnovers, "//div[@id=\"ss_overview_uebersicht\"]/table[2] //tr[2] //td[2] //form"))), "//table/tbody/tr/td[3]/div[4]");
                string curr = null;
                decimal? alterSaldoBetrag = Utilities.ParseDecimal(alterSaldo.InnerText, ref curr);
                // The month gap uses Month numbers only. For example, month 5 now against month 2
                // gives 3, which passes, while month 1 against month 11 gives -10, which fails.
                // The balance test, for example, accepts a closing balance of 100, a new amount of
                // 20 and an older amount of 120.
                if (transaction == null && (DateTime.Now.Month - newDate.Value.Month) > 1 && saldoBetrag != alterSaldoBetrag && MT940.ClosingBalanceAmount + saldoBetrag == alterSaldoBetrag)
                {
                    BACSwiftStatementLine currentLine = new BACSwiftStatementLine(MT940);
                    currentLine.PurposeLines.Add("Kontostandsänderung");

                    currentLine.EntryDate = newDate.Value;
                    currentLine.ValidityDate = newDate.Value;
                    currentLine.Amount = saldoBetrag;
                    currentLine.TransactionType = "TRF";
                    currentLine.CustomerReference = "NONREF";

                    // Positive amounts get code 51, and zero or negative amounts get code 20.
                    currentLine.BusinessTransactionCode = (currentLine.Amount > 0) ? 51 : 20;
                    MT940.StatementLines.Add(currentLine);

                    // The closing balance moves by the same amount as the added line, so that 100
                    // plus 20 becomes 120 in the example above.
                    MT940.ClosingBalanceAmount += currentLine.Amount;
                    MT940.ClosingBalanceDate = newDate.Value;
                }
            }
        }

        /// <summary>
        /// Compares the last five characters of val with the end of each contact account number and
        /// returns the first account that matches, in contact.Accounts order. Otherwise it returns
        /// val. For example, "1111222233334444" uses "34444".
        /// </summary>
        string ResolveMoneyServiceKartengeldkontoUmsatzLastschrift(string val)
        {
            string lastCharsOfValue = val.Substring(val.Length - 5);
            foreach (BACAccount account in contact.Accounts)
            {
                if (account.AccountNumber.Substring(account.AccountNumber.Length - lastCharsOfValue.Length).Equals(lastCharsOfValue))
                {
                    return account.AccountNumber;
                }
            }
            return val;
        }

        #region Helper Classes
        /// <summary>
        /// Holds one parsed turnover. IsBooked is set by whichever parser overload created it.
        /// Ordering uses BookingDate alone, so Date and amount play no part in Sort.
        /// </summary>
        public class CreditCardMovement : IComparable<CreditCardMovement>
        {
            private decimal bookingAmount;
            private DateTime bookingDate;
            private DateTime date;
            private List<string> transactionText;
            private bool isBooked;

            public decimal BookingAmount { get { return bookingAmount; } set { bookingAmount = value; } }
            public DateTime BookingDate { get { return bookingDate; } set { bookingDate = value; } }
            public DateTime Date { get { return date; } set { date = value; } }
            public List<string> TransactionText { get { return transactionText; } set { transactionText = value; } }
            public bool IsBooked { get { return isBooked; } set { isBooked = value; } }

            public int CompareTo(CreditCardMovement other)
            {
                return BookingDate.CompareTo(other.BookingDate);
            }
        }

        /// <summary>
        /// Wraps a list and exposes only adding, counting, enumerating and sorting. Sort relies on
        /// CreditCardMovement.CompareTo.
        /// </summary>
        public class CreditCardMovementCollection : IEnumerable<CreditCardMovement>
        {
            List<CreditCardMovement> movements = new List<CreditCardMovement>();

            public int Count { get { return movements.Count; } }

            public IEnumerator<CreditCardMovement> GetEnumerator()
            {
                return movements.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public void Add(CreditCardMovement movement)
            {
                movements.Add(movement);
            }

            public void Sort()
            {
                movements.Sort();
            }
        }
        #endregion
    }
}
