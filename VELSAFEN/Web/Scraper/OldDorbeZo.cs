/*
 * Drives an online-banking web interface through HTML pages and turns what it reads into BAC
 * segments. The constructor loads BPD segments and sets a global parser flag. Login loads and
 * posts the start form. ProcessHKVVB parses the statement table into StatementEntry objects kept
 * in the static entries dictionary, and emits HIVPD and HIKAZ segments while storing HICDB
 * segments in pendingSegments. The ExecuteDKB methods look an entry up by the key from the order
 * segment, select its row on the current page, post, and map the resulting page into response
 * segments, so they rely on ProcessHKVVB having filled entries first. Every loaded page goes
 * through CheckForErrors, which turns known error, timeout and TAN pages into exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using VELSAFEN.Net;
using HtmlAgilityPackExtensions;
using HtmlAgilityPack;
using Errors;
using ErrorDetails;

namespace VELSAFEN.Web.Scraper
{
    public partial class OldDorbeZo : BACWebScraper
    {
        /// <summary>
        /// Group 1 captures the digits after "IBAN DE" and group 2 the BIC. ProcessHKVVB uses only
        /// group 1, as the account number given to every entry; for example "IBAN DE123, BIC
        /// ABCDEF" yields "123".
        /// </summary>
        private static readonly Regex accountRegex = new Regex("IBAN\\s+DE(\\d+),\\s+BIC\\s+([A-Z0-9]+)");
        /// <summary>
        /// Static, so one table is shared by every instance of this scraper. ProcessHKVVB clears
        /// and refills it, and FindEntry and ExecuteDKBKU read it; the capacity of 1 only sets the
        /// starting size.
        /// </summary>
        private static Dictionary<string, StatementEntry> entries = new Dictionary<string, StatementEntry>(1);
        /// <summary>
        /// Loaded first by Login; ProcessHKVVB also checks it for a '&amp;' before it parses a
        /// HICDB amount.
        /// </summary>
        private string startUrl;
        /// <summary>
        /// Matches dd.mm.yyyy; FillTransactions joins groups 3, 2 and 1 into yyyymmdd before
        /// handing the text to VirtualDate.Parse.
        /// </summary>
        private static readonly Regex dateRegex = new Regex("(\\d{2})\\.(\\d{2})\\.(\\d{4})");
        /// <summary>
        /// Filled by RetrieveBPDs through the ref argument in the constructor.
        /// </summary>
        private BACSegments bpdSegments;
        /// <summary>The segments of the listed entries that are kept beside the order's answer.</summary>
        private BACSegments pendingSegments = new BACSegments();

        /// <summary>
        /// Holds the result of Utilities.ParseDecimal for one cell: a nullable amount, plus the
        /// currency that the call writes back through its ref argument.
        /// </summary>
        internal class ParsedAmount
        {
            public decimal? Amount;
            public string Currency;

            public ParsedAmount(string text)
            {
                // Set to an empty string before the call, so Currency holds a string even where
                // ParseDecimal does not write it.
                this.Currency = "";
                this.Amount = Utilities.ParseDecimal(text, ref this.Currency);
            }

            /// <summary>
            /// Returns 'D' only for an amount that is present and below zero; null, zero and
            /// positive amounts all give 'C'. For example, -12.50 gives 'D' and null gives 'C'.
            /// </summary>
            public char DebitCredit()
            {
                decimal? nullable = this.Amount;
                decimal num = 0M;
                // GetValueOrDefault alone would read null as 0; the HasValue branch keeps a
                // missing amount from counting as negative.
                if (!((nullable.GetValueOrDefault() < num) ? nullable.HasValue : false))
                    return 'C';
                return 'D';
            }
        }

        /// <summary>
        /// One row of the statement table, read once in the constructor from the td cells named by
        /// their headers attribute; all later access goes through the getter methods.
        /// </summary>
        internal class StatementEntry
        {
            private string baseId;
            private string bookingText;
            private EntryMark mark;
            private string accountNumber;
            private string purpose;
            private ParsedAmount amount;
            private ParsedAmount originalAmount;
            private DateTime bookingDate;
            private bool isBooked;
            private bool isConfirmed;
            private string uniqueKey;
            private string selectionValue;
            private string[] idParts;
            /// <summary>
            /// Requires the text to end with "IN BEARBEITUNG"; the lazy group 1 takes everything
            /// before that suffix.
            /// </summary>
            private static readonly Regex idRegex = new Regex("^(.+?)IN BEARBEITUNG$");

            public StatementEntry(HtmlNode row, string accountNumber, DateTime bookingDate)
            {
                // The booking-day cell is normalized (pipes and newlines removed, HTML decoded,
                // trimmed) before splitting; SplitId throws when the suffix is missing, so every
                // row must carry it.
                this.idParts = this.SplitId(StatementEntry.Normalize(row.SafeSelectSingleNode("td[@headers='umsatztabelleBuchungstag']").InnerText));
                this.baseId = this.idParts[0] + this.idParts[1];
                this.amount = new ParsedAmount(row.SafeSelectSingleNode("td[@headers='umsatztabelleWertstellung']").InnerText);
                this.originalAmount = new ParsedAmount(row.SafeSelectSingleNode("td[@headers='umsatztabelleUmsatz']").InnerText);
                this.bookingText = row.SafeSelectSingleNode("td[@headers='umsatztabelleBuchungstext']").InnerText;
                // EntryMark throws for booking text that is not a direct debit, credit or
                // transfer, so one row of another kind aborts the whole table.
                this.mark = new EntryMark(this.bookingText);
                this.purpose = row.SafeSelectSingleNode("td[@headers='umsatztabelleVerwendungszweck']").InnerText;
                this.accountNumber = accountNumber;
                this.bookingDate = bookingDate;
                // Both flags are always true for rows built here; ExecuteDKBKU reports them as 1.
                this.isBooked = true;
                this.isConfirmed = true;
                // The key is baseId, a dash and the mark's prefix, so one id can appear once per
                // mark. For example, baseId "ABC" with a credit gives "ABC-Erhalten" (12
                // characters); keys over 30 characters are rejected.
                this.uniqueKey = StatementEntry.BuildKey(this.baseId, this.mark);
                if (this.uniqueKey.Length > 30)
                    throw new DetailedException("DorbeZo", "HandleUmsaetze", "Illegal entry id " + this.uniqueKey + ".");
                // Taken from the value attribute of the link in the balance cell. HtmlAgilityPack
                // returns the null default when the attribute is absent. ExecuteDKBUM and
                // ExecuteDKBKD pass it to SelectRadioButton.
                this.selectionValue = row.SafeSelectSingleNode("td[@headers='umsatztabelleSaldo']/a").GetAttributeValue("value", null);
            }

            /// <summary>
            /// Both the constructor and FindEntry build keys here, so stored keys and lookup keys
            /// follow one format.
            /// </summary>
            public static string BuildKey(string baseId, EntryMark mark)
            {
                return baseId + "-" + mark.SegmentPrefix();
            }

            /// <summary>
            /// Accepts only codes 1, 2 and 3, because MarkFromCode throws for any other value.
            /// </summary>
            public static string BuildKeyFromCode(string baseId, int code)
            {
                return StatementEntry.BuildKey(baseId, new EntryMark(code));
            }

            /// <summary>
            /// Decodes the text again before matching and throws DetailedException when the suffix
            /// pattern does not match.
            /// </summary>
            private string[] SplitId(string text)
            {
                string[] strArray = new string[2];
                Match match = StatementEntry.idRegex.Match(Utilities.HtmlDecode(text));
                if (!match.Success)
                    throw new DetailedException("DorbeZo", "HandleUmsaetze", "Unexpected Id data " + text + ".");
                strArray[0] = match.Groups[1].Value;
                strArray[1] = match.Groups[2].Value;
                return strArray;
            }

            public string UniqueKey()
            {
                return this.uniqueKey;
            }

            public string BaseId()
            {
                return this.baseId;
            }

            public string SelectionValue()
            {
                return this.selectionValue;
            }

            public EntryMark Mark()
            {
                return this.mark;
            }

            public string AccountNumber()
            {
                return this.accountNumber;
            }

            public string Purpose()
            {
                return this.purpose;
            }

            public ParsedAmount Amount()
            {
                return this.amount;
            }

            public ParsedAmount OriginalAmount()
            {
                return this.originalAmount;
            }

            public DateTime BookingDate()
            {
                return this.bookingDate;
            }

            public bool IsBooked()
            {
                return this.isBooked;
            }

            public bool IsConfirmed()
            {
                return this.isConfirmed;
            }

            /// <summary>
            /// Joins the booking text and the purpose with ": " and cuts the result to 30
            /// characters. For example, "Lastschrift" plus a 25-character purpose gives 38
            /// characters, and only the first 30 are kept.
            /// </summary>
            public string Description()
            {
                string str = this.bookingText + ": " + this.purpose;
                if (str.Length > 30)
                    str = str.Substring(0, 30);
                return str;
            }

            /// <summary>
            /// A null cell text passes through as null; otherwise pipes and newlines are removed
            /// before decoding, so decoded entities are not stripped.
            /// </summary>
            private static string Normalize(string text)
            {
                if (text == null)
                    return null;
                return Utilities.HtmlDecode(text.Replace("|", "").Replace("\n", "")).Trim();
            }
        }

        /// <summary>
        /// Classifies an entry as direct debit, credit or transfer, either from the start of the
        /// booking text or from a numeric code. Both constructors only ever set one of these three
        /// values.
        /// </summary>
        internal class EntryMark
        {
            private MarkCode code;

            public EntryMark(string text)
            {
                // Lowercasing makes the prefix test case-insensitive; the umlaut and plain
                // spellings of the transfer prefix are both accepted.
                text = text.ToLower();
                if (text.StartsWith("lastschrift"))
                    this.code = MarkCode.DirectDebit;
                else if (text.StartsWith("gutschrift"))
                    this.code = MarkCode.Credit;
                else if (text.StartsWith("überweisung") || text.StartsWith("uberweisung"))
                    this.code = MarkCode.Transfer;
                else
                    throw new DetailedException("DorbeZo", "UmsatzType", "Illegal type " + text + ".");
            }

            public EntryMark(int code)
            {
                this.code = EntryMark.MarkFromCode(code);
            }

            /// <summary>
            /// short.Parse throws on non-numeric text or values outside the short range, before
            /// MarkFromCode checks for 1 to 3.
            /// </summary>
            public static MarkCode ParseMark(string text)
            {
                return EntryMark.MarkFromCode(short.Parse(text));
            }

            public static MarkCode MarkFromCode(int code)
            {
                switch (code)
                {
                    case 1:
                        return MarkCode.DirectDebit;
                    case 2:
                        return MarkCode.Credit;
                    case 3:
                        return MarkCode.Transfer;
                    default:
                        throw new DetailedException("DorbeZo", "UmsatzType", "Illegal type value " + code + ".");
                }
            }

            public int Code()
            {
                // Both ExecuteDKBKU and ExecuteDKBKD report this value; FindEntry casts a MarkCode
                // to int and passes it to BuildKeyFromCode, which accepts only 1, 2 or 3.
                return (int)this.code;
            }

            public MarkCode Mark()
            {
                return this.code;
            }

            /// <summary>
            /// The prefix is part of every unique key, and ExecuteDKBKD builds a field name from
            /// it. The default branch is not reached for marks built by either constructor.
            /// </summary>
            public string SegmentPrefix()
            {
                switch (this.code)
                {
                    case MarkCode.Transfer:
                        return "Belastung";
                    case MarkCode.Credit:
                        return "Erhalten";
                    case MarkCode.DirectDebit:
                        return "Überweisung";
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Loads the BPD segments, then changes HtmlAgilityPack's static ElementsFlags so that
        /// style elements may overlap. This affects every document parsed afterwards in the
        /// process. Remove comes before Add because the dictionary's Add throws on an existing key.
        /// </summary>
        public OldDorbeZo(string startUrl)
        {
            this.bpdSegments = new BACSegments();
            this.RetrieveBPDs(ref this.bpdSegments);
            this.startUrl = startUrl;
            HtmlNode.ElementsFlags.Remove("style");
            HtmlNode.ElementsFlags.Add("style", HtmlElementFlag.CanOverlap);
        }

        protected override void Login(BACMessage message)
        {
            // The start page must contain inputs with ids backName and next; they receive the user
            // id and the firstPassword parameter, and the filled form is posted.
            this.currentDoc = OldDorbeZo.CheckForErrors(this.Load(this.startUrl));
            this.currentDoc.SafeGetElementById("backName").SetAttributeValue("value", this.contact.UserID);
            this.currentDoc.SafeGetElementById("next").SetAttributeValue("value", this.security.getParameter("firstPassword"));
            this.currentDoc = OldDorbeZo.CheckForErrors(this.Post(this.currentDoc));
        }

        protected override void Logout(object scraper)
        {
            // Follows the link in the first-class paragraph and expects the confirmation text on
            // the resulting page; without it, logout counts as failed and throws.
            HtmlNode href = this.currentDoc.SafeSelectSingleNode("//p[@class='first']/a/@href");
            this.currentDoc = OldDorbeZo.CheckForErrors(this.Load(href));
            if (!this.currentDoc.SafeSelectSingleNode("//div[@class='topinfo']/p").InnerText.Contains("Mit diesem Link beenden Sie Ihren aktiven Bankingzugang."))
                throw new DetailedException("DorbeZo", "Kunde wurde nicht ausgeloggt.");
        }

        /// <summary>
        /// Reads the overview page left by Login. It validates the header row, builds one
        /// StatementEntry per row link, and emits a HIKAZ segment for each one, while the HICDB
        /// segments go to pendingSegments rather than into the response.
        /// </summary>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            // A single HIVPD segment with the user id and EUR for both currencies, verified before
            // it is added.
            BACSegment bacSegment = new BACSegment("HIVPD", 3);
            bacSegment["KUN-ID", 1] = this.contact.UserID;
            bacSegment["WaehrungKUNID", 1] = "EUR";
            bacSegment["WaehrungKonto", 1] = "EUR";
            bacSegment.Verify();
            transHKVVB.ResponseSegments.Add(bacSegment);
            HtmlNode node1 = this.currentDoc.SafeSelectSingleNode("//tbody/tr[1]/td[5]");
            // If the regex does not match, Groups[1].Value is an empty string, and every entry
            // gets an empty account number.
            string str1 = OldDorbeZo.accountRegex.Match(node1.InnerText).Groups[1].Value;
            HtmlNodeCollection htmlNodeCollection1 = this.currentDoc.SafeSelectNodes("//thead/tr/th");
            // GetDate validates the table headers and returns the one date shared by every entry
            // on this page.
            DateTime date = this.GetDate(htmlNodeCollection1);
            HtmlNodeCollection htmlNodeCollection2 = this.currentDoc.SafeSelectNodes("//tbody/tr/td[1]/a");
            // Cleared before refilling; Dictionary.Add throws on a duplicate key, so two rows with
            // the same UniqueKey abort processing.
            OldDorbeZo.entries.Clear();
            foreach (HtmlNode row in htmlNodeCollection2)
            {
                StatementEntry umsaetzeKey = new StatementEntry(row, str1, date);
                OldDorbeZo.entries.Add(umsaetzeKey.UniqueKey(), umsaetzeKey);
                BACSegment bacSegment2 = new BACSegment("HIKAZ", 5);
                bacSegment2["K_0TLJSafUjvTMJM", 1] = umsaetzeKey.BaseId();
                bacSegment2["K_0TLJSafUjvTMJM", 5] = "N";
                bacSegment2["KUN-ID", 1] = this.contact.UserID;
                bacSegment2["WaehrungKonto", 1] = "EUR";
                BACWebScraper.SetAccountOwner(bacSegment2, str1);
                bacSegment2["Buchungstext", 1] = umsaetzeKey.Description();
                // The code is chosen by substring in the uppercased, 30-character description:
                // "LASTSCHRIFT: ..." gives DDT. A keyword past character 30, or no keyword at all,
                // ends in ProcessingException.
                string str2 = umsaetzeKey.Description().ToUpper();
                if (str2.Contains("ONLINE-UEBERWEISUNG"))
                    str2 = "TRF";
                else if (str2.Contains("ONLINE-DAUERAUFTRAG"))
                    str2 = "STO";
                else if (str2.Contains("LASTSCHRIFT"))
                    str2 = "DDT";
                else
                    throw new ProcessingException("Umsatz_Typ: " + str2);
                bacSegment2["Wertstellung", 1] = str2;
                string[] split = new string[4]{ "Verwendungszweck", "Buchungstext", "Empfaenger", "EmpfaengerKonto" };
                Utilities.AppendTransactionsToUpd(bacSegment2, split);
                transHKVVB.ResponseSegments.Add(bacSegment2);
                // Copies the first id element and the booking text from the HIKAZ segment just
                // built, so both segments describe the same entry.
                BACSegment bacSegment3 = new BACSegment("HICDB", 6);
                bacSegment3["K_0TLJSafUjvTMJM", 1] = bacSegment2["K_0TLJSafUjvTMJM", 1];
                bacSegment3["K_0TLJSafUjvTMJM", 5] = "N";
                bacSegment3["K_0TLJSafUjvTMJM", 9] = this.contact.BankCode;
                bacSegment3["Buchungstext", 1] = bacSegment2["Buchungstext", 1];
                string s = "";
                // The amount stays zero unless the id does not end in "EB" and startUrl contains
                // '&'. If parsing yields null, the magnitude becomes 0 and the indicator 'C',
                // because a lifted comparison with null is false. For example, -12.50 gives 12.50
                // and "D".
                decimal? nullable2 = new decimal?(0M);
                if (!umsaetzeKey.BaseId().EndsWith("EB") && this.startUrl.Contains("&"))
                    nullable2 = Utilities.ParseDecimal(row.SafeSelectSingleNode("td[@headers='umsatztabelleUmsatz']").InnerText, ref s);
                bacSegment3["BetragCDB1", 5] = Math.Abs(nullable2.GetValueOrDefault());
                bacSegment3["BetragCDB1", "UmsatzCD"] = nullable2 < 0M ? "D" : "C";
                bacSegment3["BetragCDB1", 2] = s;
                // Stamped with today's local date, not with the booking date of the entry.
                bacSegment3["BetragCDB1", 6] = DateTime.Today;
                this.pendingSegments.Add(bacSegment3);
            }
        }

        /// <summary>
        /// Needs at least six header cells. Cell 0 is not checked; the others must match fixed
        /// texts, and cell 3 must start with "vom " and hold a date that Utilities.ParseDate
        /// accepts. Messages count headlines from 1.
        /// </summary>
        private DateTime GetDate(HtmlNodeCollection dateSelectorNodes)
        {
            string msgRef = "ProzessAusgabe";
            string className = "DorbeZo";
            if (dateSelectorNodes.Count < 6)
                throw new DetailedException(className, msgRef, "Not enough headline nodes found!");
            if (!"Anweisungstag".Equals(dateSelectorNodes[1].InnerText))
                throw new DetailedException(className, msgRef, "Headline 2 not 'Anweisungstag'!");
            if (!dateSelectorNodes[2].InnerText.StartsWith("Tagesumsätze"))
                throw new DetailedException(className, msgRef, "Headline 3 must be 'Tagesumsätze'!");
            string s = dateSelectorNodes[3].InnerText;
            if (!s.StartsWith("vom "))
                throw new DetailedException(className, msgRef, "Headline 4 must start with 'vom '!");
            DateTime? nullable = Utilities.ParseDate(s);
            if (!nullable.HasValue)
                throw new DetailedException(className, msgRef, "Headline 4 contains no valid ebics date!");
            if (!"Wertstellung".Equals(dateSelectorNodes[4].InnerText))
                throw new DetailedException(className, msgRef, "Headline 5 not 'Wertstellung'!");
            if (!dateSelectorNodes[5].InnerText.EndsWith("Kontostand in Euro"))
                throw new DetailedException(className, msgRef, "Headline 6 must end with 'Kontostand in Euro'!");
            return nullable.Value;
        }

        /// <summary>
        /// Empties the href attribute of the given node; both Execute methods call this just before
        /// Post(href, "3").
        /// </summary>
        private void ResetSubmit(HtmlNode submitNode)
        {
            submitNode.SetAttributeValue("href", "");
        }

        /// <summary>
        /// Passes no default mark, so the order's Umsatzdaten field must carry a numeric mark, or
        /// FindEntry throws.
        /// </summary>
        protected override void ExecuteDKBUM(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            StatementEntry umsaetzeKey = OldDorbeZo.FindEntry(transaction);
            BACSegment bacSegment = new BACSegment("KAZ", 2);
            bacSegment["K_0TLJSafUjvTMJM", 1] = umsaetzeKey.BaseId();
            // Checks the radio input with accesskey 3 or 9 whose value matches the entry's
            // SelectionValue.
            new HtmlRadioButtonGroup(this.currentDoc.SafeSelectNodes("//form[@class='output']//input[@accesskey='3' or @accesskey='9']")).SelectRadioButton(umsaetzeKey.SelectionValue());
            HtmlNode href = this.currentDoc.SafeSelectSingleNode("//p[@class='first']/a/@href");
            this.ResetSubmit(href);
            // currentDoc is replaced here, so the queries that follow read the detail page, not
            // the overview.
            this.currentDoc = OldDorbeZo.CheckForErrors(this.Post(href, "3"));
            bacSegment["Statusabschnitt", 1] = umsaetzeKey.Amount().Currency;
            // The balance group is written only when the row's amount cell parsed to a number.
            if (umsaetzeKey.OriginalAmount().Amount.HasValue)
            {
                bacSegment["GeforderterSaldoVDatum", 5] = Math.Abs(umsaetzeKey.OriginalAmount().Amount.Value);
                bacSegment["GeforderterSaldoVDatum", "UmsatzCD"] = umsaetzeKey.OriginalAmount().DebitCredit();
                bacSegment["GeforderterSaldoVDatum", 2] = umsaetzeKey.OriginalAmount().Currency;
                bacSegment["GeforderterSaldoVDatum", 6] = umsaetzeKey.BookingDate();
            }
            HtmlNodeCollection htmlNodeCollection = this.currentDoc.SafeSelectNodes("//tbody/tr/td[1]/a");
            // When no row is filled, the transaction gets a NoData acknowledgement and no KAZ
            // segment is added or verified.
            if (this.FillTransactions(bacSegment, htmlNodeCollection) == 0)
            {
                transaction.Acknowledgement = BACWebScraper.Acknowledgement("NoData", new string[2, 2]{ { "Acknowledgement", "Error" }, { "Error", "Für den gewünschten Zeitraum sind sind keine Umsätze vorhanden." } });
                return;
            }
            bacSegment.Verify();
            transaction.ResponseSegments.Add(bacSegment);
        }

        /// <summary>
        /// Reads Umsatzdaten from the order segment: "EUR" or an empty value means fall back to the
        /// given type, and anything else is parsed as a numeric mark (for example "3" becomes
        /// Transfer). The lookup key joins the order's first id element with that mark.
        /// </summary>
        private static StatementEntry FindEntry(BACTransaction transaction, MarkCode? type)
        {
            string index1 = (string)transaction.OrderSegment["Umsatzdaten", 1];
            MarkCode umsaTypeEnum;
            if ("EUR".Equals(index1) || string.IsNullOrEmpty(index1))
            {
                if (!type.HasValue)
                    throw new DetailedException("DorbeZo", "Umsatzdaten", "Parsing transaction: Umsatzdaten is \"" + index1 + "\".");
                umsaTypeEnum = type.Value;
            }
            else
            {
                umsaTypeEnum = EntryMark.ParseMark(index1.Trim());
            }
            string index2 = StatementEntry.BuildKeyFromCode((string)transaction.OrderSegment["K_0TLJSafUjvTMJM", 1], (int)umsaTypeEnum);
            if (!OldDorbeZo.entries.ContainsKey(index2))
                throw new DetailedException("DorbeZo", "Umsatzuebersicht-Key nicht gefunden. Key: " + umsaTypeEnum + ".");
            return OldDorbeZo.entries[index2];
        }

        private static StatementEntry FindEntry(BACTransaction transaction)
        {
            return OldDorbeZo.FindEntry(transaction, new MarkCode?());
        }

        /// <summary>
        /// Walks the row links. A link with a span is a header: a "Buchungstag" header is validated
        /// and enables the data rows after it, while a data row before it throws.
        /// countMissingEntries numbers the Umsatz fields from 1, while num counts the rows actually
        /// written and is returned.
        /// </summary>
        private int FillTransactions(BACSegment bacSegment, HtmlNodeCollection nodes)
        {
            int countMissingEntries = 0;
            int num = 0;
            bool flag = false;
            foreach (HtmlNode row in nodes)
            {
                HtmlNode node = row.SelectSingleNode("span");
                if (node != null)
                {
                    if ("Buchungstag".Equals(node.InnerText))
                    {
                        this.CheckEntryHeadlines(row.SafeSelectNodes("span"));
                        flag = true;
                    }
                }
                else
                {
                    ++countMissingEntries;
                    if (!flag)
                        throw new DetailedException("DorbeZo", "HandleUmsaetze_HIKAZ", "Found in-complete entries before complete entry found!");
                    // Stops at the first data link whose parent is a tr element. The counter was
                    // already raised for it, but num was not.
                    if ("tr".Equals(row.ParentNode.Name))
                        break;
                    ++num;
                    ParsedAmount parsedAmount = new ParsedAmount(Utilities.HtmlDecode(row.SafeSelectSingleNode("td[@headers='umsatztabelleUmsatz']").InnerText).Trim());
                    // A row without a numeric amount throws, naming its position among the data
                    // rows.
                    if (!parsedAmount.Amount.HasValue)
                        throw new DetailedException("DorbeZo", "HandleUmsaetze_HIKAZ", "Illegal (no value, total account saldo) usatz value for Nr. " + countMissingEntries + " incomplete entry!");
                    // The field holds the magnitude, and the sign goes to UmsatzCD through
                    // DebitCredit, so -5 becomes 5 with 'D'.
                    bacSegment["Umsatz" + countMissingEntries, "Betrag"] = Math.Abs(parsedAmount.Amount.Value);
                    bacSegment["Umsatz" + countMissingEntries, "UmsatzCD"] = parsedAmount.DebitCredit();
                    string s = Utilities.HtmlDecode(row.SafeSelectSingleNode("td[@headers='umsatztabelleBuchungstag']").InnerText).Trim();
                    Match match1 = OldDorbeZo.dateRegex.Match(s);
                    // Booking date and value date are each written only when their cell matches
                    // dd.mm.yyyy; otherwise the field is left unset.
                    if (match1.Success)
                    {
                        VirtualDate virtualDate = VirtualDate.Parse(match1.Groups[3].Value + match1.Groups[2].Value + match1.Groups[1].Value);
                        bacSegment["Umsatz" + countMissingEntries, "Datum"] = virtualDate.ToString();
                    }
                    string input1 = Utilities.HtmlDecode(row.SafeSelectSingleNode("td[@headers='umsatztabelleWertstellung']").InnerText).Trim();
                    Match match2 = OldDorbeZo.dateRegex.Match(input1);
                    if (match2.Success)
                    {
                        VirtualDate virtualDate = VirtualDate.Parse(match2.Groups[3].Value + match2.Groups[2].Value + match2.Groups[1].Value);
                        bacSegment["Umsatz" + countMissingEntries, "Valuta"] = virtualDate.ToString();
                    }
                    string str = Utilities.HtmlDecode(row.SafeSelectSingleNode("td[@headers='umsatztabelleBuchungstext']").InnerText).Trim();
                    // Converted with ConvertStringToHBCI, then cut to 100 characters.
                    str = VELSAFEN.Net.Tools.ConvertStringToHBCI(str, true);
                    if (str.Length > 100)
                        str = str.Substring(0, 100);
                    bacSegment["Umsatz" + countMissingEntries, "Buchungstext"] = str;
                }
            }
            return num;
        }

        /// <summary>
        /// The first four span texts must equal the column titles exactly; extra spans are ignored,
        /// and fewer than four throw.
        /// </summary>
        private void CheckEntryHeadlines(HtmlNodeCollection thdr)
        {
            string msgRef = "ProzessAusgabe";
            string className = "DorbeZo";
            if (thdr.Count < 4)
                throw new DetailedException(className, msgRef, "Not enough headline nodes found!");
            if (!"Buchungstag".Equals(thdr[0].InnerText))
                throw new DetailedException(className, msgRef, "Headline 1 must be 'Buchungstag'!");
            if (!"Wertstellung".Equals(thdr[1].InnerText))
                throw new DetailedException(className, msgRef, "Headline 2 must be 'Wertstellung'!");
            if (!"Umsatz".Equals(thdr[2].InnerText))
                throw new DetailedException(className, msgRef, "Headline 3 must be 'Umsatz'!");
            if (!"Buchungstext".Equals(thdr[3].InnerText))
                throw new DetailedException(className, msgRef, "Headline 3 must be 'Buchungstext'!");
        }

        /// <summary>
        /// Lists every stored entry as numbered groups Datum1, Datum2 and so on, in the order the
        /// dictionary enumerates them. It reads no page and only needs ProcessHKVVB to have filled
        /// entries.
        /// </summary>
        protected override void ExecuteDKBKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            BACSegment bacSegment = new BACSegment("SaldenV", 3);
            int num = 0;
            foreach (StatementEntry umsaetzeKey in OldDorbeZo.entries.Values)
            {
                ++num;
                bacSegment["Datum" + num, "Datum"] = umsaetzeKey.Mark().Code();
                bacSegment["Datum" + num, "K_0TLJSafUjvTMJM"] = umsaetzeKey.BaseId();
                bacSegment["Datum" + num, "Key"] = umsaetzeKey.AccountNumber();
                // The purpose is cut to 20 characters.
                bacSegment["Datum" + num, "Buchungstext"] = umsaetzeKey.Purpose().Length > 20 ? umsaetzeKey.Purpose().Substring(0, 20) : umsaetzeKey.Purpose();
                bacSegment["Datum" + num, "SaldoCredit"] = umsaetzeKey.Amount().Amount;
                bacSegment["Datum" + num, "SaldoCreditInd"] = umsaetzeKey.Amount().Currency;
                if (umsaetzeKey.OriginalAmount().Amount.HasValue)
                {
                    // The current balance group is written only for a parsed amount; its magnitude
                    // and its 'C' or 'D' sign are stored apart.
                    bacSegment["Datum" + num, "SaldoCurrent"] = Math.Abs(umsaetzeKey.OriginalAmount().Amount.Value);
                    bacSegment["Datum" + num, "SaldoCurrentInd"] = umsaetzeKey.OriginalAmount().Currency;
                    bacSegment["Datum" + num, "SaldoCurrentTime"] = umsaetzeKey.BookingDate();
                    bacSegment["Datum" + num, "SaldoCurrentSign"] = umsaetzeKey.OriginalAmount().DebitCredit();
                }
                bacSegment["Datum" + num, "SaldoAvailable"] = umsaetzeKey.IsBooked() ? 1 : 0;
                bacSegment["Datum" + num, "SaldoCreditAvailable"] = umsaetzeKey.IsConfirmed() ? 1 : 0;
            }
            bacSegment.Verify();
            transaction.ResponseSegments.Add(bacSegment);
        }

        /// <summary>
        /// Passes DirectDebit as the default, so an order with Umsatzdaten "EUR" or empty is looked
        /// up as a direct debit.
        /// </summary>
        protected override void ExecuteDKBKD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            StatementEntry umsaetzeKey = OldDorbeZo.FindEntry(transaction, new MarkCode?(MarkCode.DirectDebit));
            if (umsaetzeKey == null)
                throw new DetailedException("DorbeZo", "SD error");
            BACSegment bacSegment = new BACSegment("Kontostand", 2);
            // Unlike ExecuteDKBUM, the radio group here is built from the row links of the
            // overview table.
            new HtmlRadioButtonGroup(this.currentDoc.SafeSelectNodes("//tbody/tr/td[1]/a")).SelectRadioButton(umsaetzeKey.SelectionValue());
            HtmlNode href = this.currentDoc.SafeSelectSingleNode("//p[@class='first']/a/@href");
            this.ResetSubmit(href);
            this.currentDoc = OldDorbeZo.CheckForErrors(this.Post(href, "3"));
            // The second header row must hold only digits, optionally followed by "/" and more
            // digits; " 12345/01 " yields "12345/01". It must equal the executing account's
            // number, or processing stops.
            string str1 = Utilities.HtmlDecode(this.currentDoc.SafeSelectSingleNode("//thead/tr[2]/th").InnerText);
            string str2 = new Regex("^\\s*(\\d+(/\\d+)?)\\s*$").Match(str1).Groups[1].Value;
            if (!str2.Equals(executingAccount.AccountNumber))
                throw new DetailedException("DorbeZo", "ProzessAusgabe", "KtoNr missmatch.");
            bacSegment["K_0TLJSafUjvTMJM", 1] = str2;
            HtmlNode htmlNode = this.currentDoc.SafeSelectSingleNode("//caption");
            bacSegment["Buchungstext", 1] = htmlNode.SafeSelectSingleNode("//caption/em").InnerText;
            bacSegment["Key", 1] = umsaetzeKey.AccountNumber();
            bacSegment["GeforderterSaldoLtd", 5] = umsaetzeKey.Amount().Amount;
            bacSegment["GeforderterSaldoLtd", 2] = umsaetzeKey.Amount().Currency;
            bacSegment["Statusabschnitt", 1] = umsaetzeKey.Amount().Currency;
            bacSegment["Datum", 1] = umsaetzeKey.Mark().Code();
            if (umsaetzeKey.OriginalAmount().Amount.HasValue)
            {
                bacSegment["GeforderterSaldoVDatum", 6] = umsaetzeKey.BookingDate();
                bacSegment["GeforderterSaldoVDatum", 5] = Math.Abs(umsaetzeKey.OriginalAmount().Amount.Value);
                bacSegment["GeforderterSaldoVDatum", 2] = umsaetzeKey.OriginalAmount().Currency;
                bacSegment["GeforderterSaldoVDatum", "UmsatzCD"] = umsaetzeKey.OriginalAmount().DebitCredit();
            }
            // Asterisks are stripped from the second em element before parsing, and the parsed
            // result is stored as text.
            string str3 = Utilities.ParseDecimal(this.currentDoc.SafeSelectSingleNode(".//em[2]").InnerText.Replace("*", "")).ToString();
            // The field name comes from SegmentPrefix: a direct debit writes
            // "Überweisung-Betrag/Wert", a credit "ErhaltenSaldoMittel/Wert" and a transfer
            // "BelastungSaldoMittel/Wert".
            switch (umsaetzeKey.Mark().Mark())
            {
                case MarkCode.DirectDebit:
                    bacSegment[umsaetzeKey.Mark().SegmentPrefix() + "-Betrag/Wert", 1] = str3;
                    break;
                case MarkCode.Credit:
                case MarkCode.Transfer:
                    bacSegment[umsaetzeKey.Mark().SegmentPrefix() + "SaldoMittel/Wert", 1] = str3;
                    break;
            }
            bacSegment.Verify();
            transaction.ResponseSegments.Add(bacSegment);
        }

        private static HtmlDocument CheckForErrors(HtmlDocument doc)
        {
            return OldDorbeZo.CheckForErrors(doc, "DorbeZo");
        }

        /// <summary>
        /// Checks known page shapes in order, and the first match throws: a message body with the
        /// infopage form, an error div, an Information heading, a login or password page read as a
        /// session timeout, and a TAN page. A page that matches none is returned unchanged, so
        /// calls can wrap Load and Post directly.
        /// </summary>
        private static HtmlDocument CheckForErrors(HtmlDocument doc, string context)
        {
            HtmlNode htmlNode = doc.DocumentNode.SelectSingleNode("//body[@id='message']");
            if (htmlNode != null && htmlNode.InnerHtml.Contains("action=\"infopage.rbs\""))
                throw new DetailedException(context, htmlNode.InnerText.Trim());
            if ((htmlNode = doc.DocumentNode.SelectSingleNode("//div[@class='rechts text_8pt']")) != null)
            {
                // Only this technical-error text replaces the context with a fixed first argument;
                // other texts in the same div use the given context.
                if (htmlNode.InnerText.Contains("Aufgrund eines technischen Fehlers können"))
                    throw new DetailedException("Ihr Vorgang wurde nicht ausgeführt.", htmlNode.InnerText.Trim());
                throw new DetailedException(context, htmlNode.InnerText.Trim());
            }
            if ((htmlNode = doc.DocumentNode.SelectSingleNode("//h1[text()='Information']")) != null)
                throw new ProcessingException("Unerwartete Information.");
            if ((htmlNode = doc.DocumentNode.SelectSingleNode("//div[@id='content_login']")) != null)
                throw new DetailedException(context, "Aufgrund länger Inaktivität wurden Sie automatisch ausgeloogt. Bitte loggen Sie sich erneut ein!");
            if ((htmlNode = doc.DocumentNode.SelectSingleNode("//div[@id='content_passwort']")) != null)
                throw new DetailedException(context, "Aufgrund länger Inaktivität wurden Sie automatisch ausgeloogt. Bitte loggen Sie sich erneut ein!");
            if ((htmlNode = doc.DocumentNode.SelectSingleNode("//div[@id='content_tan']")) != null)
                throw new DetailedException(context, htmlNode.InnerText.Trim());
            return doc;
        }
    }
}
