/*
 * Drives a bank's HTML online-banking pages as a BACWebScraper and turns what it finds into BAC
 * response segments. Login posts the sign-on form and keeps the resulting page in cachedDoc. Later
 * steps start from that page and replace it as they navigate, so Login has to run before the
 * Execute methods and Logout. ProcessHKVVB reads account rows into HIUPD segments, and
 * ExecuteHKKAU pages through transaction results into HIKAZ segments. ExecuteHKEKA locates one
 * statement row and emits HIEKA segments, and ExecuteHKQTG finds that row again from the text
 * ExecuteHKEKA stored. HandleErrors turns error markers on loaded pages into KeyValueException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using VELSAFEN.Net;
using KeyValueException = ErrorDetails.DetailedException;
using MessageException = Errors.ProcessingException;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
namespace VELSAFEN.Web.Scraper
{
    public partial class GardeZa : BACWebScraper
	{
        /// <summary>
        /// Matches the literal six-character text "&amp;nbsp;", not a non-breaking space character,
        /// so it only affects text where the entity survives as plain characters.
        /// </summary>
        private static Regex spaces = new Regex("&nbsp;");
        /// <summary>
        /// Reads an entity-encoded "(type number)" fragment. For example,
        /// "&amp;#40;CHK&amp;#32;12345678&amp;#41;" yields type "CHK" and number "12345678". The
        /// number must be 6 to 10 digits, and ExplicitCapture keeps only the named groups.
        /// </summary>
        private static Regex accountRegex = new Regex(@"&#40;(?<type>\w*?)&#32;(?<number>\d{6,10})&#41;", RegexOptions.ExplicitCapture);
        /// <summary>
        /// The page currently in view. It is null until Login assigns it. Each navigation step
        /// overwrites it, and the next method reads its links from whatever page the previous one
        /// left.
        /// </summary>
        private HtmlDocument cachedDoc;
        /// <summary>
        /// Static, so every instance shares one parameter set. Each constructor passes it by ref to
        /// RetrieveBPDs, and ProcessHKVVB copies all of its segments into the response.
        /// </summary>
        private static BACSegments bankParameters = new BACSegments();

        public override string UserAgent
        {
            get { return "VELSAFEN/5.0 (Microsoft Windows CE; PPC; 240x320; GardeZa 5.7.2.0)"; }
        }
        /// <summary>
        /// Fills the shared bank parameters and changes how HtmlAgilityPack parses script elements.
        /// ElementsFlags is a process-wide static dictionary, so the change applies to every
        /// HtmlDocument parsed after any instance is built.
        /// </summary>
        public GardeZa()
		{
            RetrieveBPDs(ref bankParameters);
            // Dictionary.Add throws when the key already exists, so the existing entry is removed
            // first. Otherwise a second construction, or the library's own default entry for
            // script, would make the Add fail.
            HtmlNode.ElementsFlags.Remove("script");
            // With only CanOverlap set, script elements lose their default raw-text flag.
            // ExecuteHKEKA later hashes and matches script InnerText, so that code depends on this
            // setting.
            HtmlNode.ElementsFlags.Add("script", HtmlElementFlag.CanOverlap);
		}
        /// <summary>
        /// Maps the contact's bank code to the site's bank parameter, opens the sign-on page, fills
        /// in the customer id and PIN, and submits. The resulting page becomes cachedDoc for every
        /// later call.
        /// </summary>
        protected override void Login(BACMessage message)
        {
            String bankId;
            // Only the two listed bank codes are accepted. Any other code falls to the default
            // case and is rejected below.
            switch (contact.BankCode)
            {
                case "300206270":
                    bankId = "ff";
                    break;
                case "300206272":
                    bankId = "cl";
                    break;
                default:
                    bankId = null;
                    break;
            }
            if (bankId == null || bankId.Length == 0)
            {
                throw new KeyValueException("Uninterpretable", "bank not supported within GardeZa implementation");
            }
            // HandleErrors runs on the sign-on page as well, so an alert, error paragraph or
            // noscript block there stops the login before any field is filled.
            cachedDoc = HandleErrors(Load("https://online.banking.example/signon?java_version=1.1.0000&screenheight=960&screenwidth=1280&bank=" + bankId));
            cachedDoc.SafeSelectSingleNode("//input[@name='postClientData.CPRD']").SetAttributeValue("value", contact.CustomerID );
            // The PIN comes from the security parameters, not the contact.
            cachedDoc.SafeSelectSingleNode("//input[@name='PPRD']").SetAttributeValue("value", security.getParameter("PIN"));
            // Post gets the edited document and the XPath of the sign-on form's image input. An
            // alert containing "incorrect" on the reply becomes LoginFailed through HandleErrors.
            cachedDoc = HandleErrors(Post(cachedDoc, "//form[@name='signon']/input[@type='image']"));
        }
        /// <summary>
        /// Always adds the bank parameter segments first. Account data is added only when a page is
        /// cached and IsChallengeQuestion reports false.
        /// </summary>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            foreach (BACSegment seg in bankParameters)
            {
                transHKVVB.ResponseSegments.Add(seg);
            }
            // With no cached page, for example before Login, the response holds only the bank
            // parameters.
            if (cachedDoc == null) return;
            if (!IsChallengeQuestion())
            {
                // The HIUPA segment comes before the HIUPD account segments, and it is added even
                // when no account rows are found.
                transHKVVB.ResponseSegments.Add(BACWebScraper.AssembleHIUPA(contact));
                // SelectNodes returns null, not an empty collection, when nothing matches, which
                // is why each table is checked before its loop.
                HtmlNodeCollection cashAccts = cachedDoc.DocumentNode.SelectNodes("//fieldset[@id='CASH_ACCTS']//table[@class='ListTable']/tbody/tr");
                if (cashAccts != null)
                {
                    foreach (HtmlNode tr in cashAccts)
                    {
                        BACSegment segHIUPD = new BACSegment("HIUPD", 5);
                        // Takes the first run of word characters ending in digits from the second
                        // cell. From "Checking 12345678", "Checking" fails for lack of digits, so
                        // the match is "12345678". A cell without digits makes the [0] index
                        // throw.
                        String acctNum = Regex.Matches(tr.SafeSelectSingleNode("td[2]").InnerText, @"\w*\d+")[0].Value;
                        segHIUPD["accountIdentification", "accountNumber"] = acctNum;
                        segHIUPD["accountIdentification", "currency"] = "DEM";
                        segHIUPD["accountIdentification", "bankIdentification"] = contact.BankCode;
                        segHIUPD["version", 1] = "4";
                        // In list-table rows the owner name comes from the first cell, and the
                        // product code is the fixed value "FREE".
                        String accountOwner = Utilities.HtmlDecode(tr.SafeSelectSingleNode("td[1]").InnerText);
                        SetAccountOwner(segHIUPD, accountOwner);
                        segHIUPD["accountProductCode", 1] = "FREE";
                        segHIUPD["withdrawalLimit", "limitType"] = "G";
                        segHIUPD["withdrawalLimit", "amount"] = 1;
                        segHIUPD["allowedThroughput", "limitType"] = "1.00";
                        segHIUPD["allowedThroughput", "amount"] = 1;
                        segHIUPD["creditCardLimit", "limitType"] = "D";
                        segHIUPD["creditCardLimit", "amount"] = 1;
                        transHKVVB.ResponseSegments.Add(segHIUPD);
                    }
                }
                // Grid-table rows in the same fieldset are read the same way, with the differences
                // noted on the owner and product code lines.
                cashAccts = cachedDoc.DocumentNode.SelectNodes("//fieldset[@id='CASH_ACCTS']//table[@class='GridTable']/tbody/tr");
                if (cashAccts != null)
                {
                    foreach (HtmlNode tr in cashAccts)
                    {
                        BACSegment segHIUPD = new BACSegment("HIUPD", 5);
                        String acctNum = Regex.Matches(tr.SafeSelectSingleNode("td[2]").InnerText, @"\w*\d+")[0].Value;
                        segHIUPD["accountIdentification", "accountNumber"] = acctNum;
                        segHIUPD["accountIdentification", "currency"] = "DEM";
                        segHIUPD["accountIdentification", "bankIdentification"] = contact.BankCode;
                        segHIUPD["version", 1] = "4";
                        // In grid rows the owner text is read from the same second cell as the
                        // account number.
                        String accountOwner = Utilities.HtmlDecode(tr.SafeSelectSingleNode("td[2]").InnerText);
                        SetAccountOwner(segHIUPD, accountOwner);
                        // Grid rows take the product code from the sixth cell instead of a fixed
                        // value.
                        segHIUPD["accountProductCode", 1] = tr.SafeSelectSingleNode("td[6]").InnerText;
                        segHIUPD["withdrawalLimit", "limitType"] = "G";
                        segHIUPD["withdrawalLimit", "amount"] = 1;
                        segHIUPD["allowedThroughput", "limitType"] = "1.00";
                        segHIUPD["allowedThroughput", "amount"] = 1;
                        segHIUPD["creditCardLimit", "limitType"] = "D";
                        segHIUPD["creditCardLimit", "amount"] = 1;
                        transHKVVB.ResponseSegments.Add(segHIUPD);
                    }
                }
            }
        }
        /// <summary>
        /// Opens the first link in the LIST5 list and walks the paged transaction results. It adds
        /// one HIKAZ segment per accepted row until the page links run out or the entry limit is
        /// hit.
        /// </summary>
        protected override void ExecuteHKKAU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            cachedDoc = Load(cachedDoc.SafeSelectSingleNode("(//fieldset[@id='LIST5']/ul/li)[1]/a"));
            // This check runs before HandleErrors, which would throw on the same error paragraph.
            // A page showing an error is instead answered with a success acknowledgement and no
            // segments.
            if (cachedDoc.DocumentNode.SelectSingleNode("//p[@class='error']") != null)
            {
                transaction.Acknowledgement = Acknowledgement("0020", new String[,] { {"0010", "0000"}, {"0000", "Message successfully processed"} });
                return;
            }
            cachedDoc = HandleErrors(cachedDoc);
            int? numOfEntries = (int?)transaction.OrderSegment["numOfEntries", 1];
            // A missing or zero count falls back to a cap of 990 segments.
            if (!numOfEntries.HasValue || numOfEntries.Value == 0)
            {
                numOfEntries = 990;
            }
            bool limitReached = false;
            HtmlNode nextPage = null;
            do
            {
                foreach (HtmlNode tr in cachedDoc.SafeSelectNodes("//form[@name='TRANSACTION_SEARCH_RESULTS']/table[@class='ListTable']/tbody/tr"))
                {
                    BACSegment segHIKAZ = new BACSegment("HIKAZ", bpdSegment.Version);
                    // The decoded first cell is split on the literal "&nbsp;" text, so element 0
                    // is the label and element 1 holds the account text that accountRegex reads.
                    String[] acctNumAndDate = Regex.Split(Utilities.HtmlDecode(tr.SafeSelectSingleNode("td[1]").InnerText.Trim()), "&nbsp;");
                    // A first cell that does not split into at least two parts cannot give the
                    // account text, so the row stops the whole request.
                    if (acctNumAndDate.Length < 2)
                    {
                        throw new MessageException("account number and posted date accessible");
                    }
                    // "Posted:" rows are tied to an account through accountRegex. If the regex
                    // does not match, neither booking date nor account type is set and the row is
                    // still added.
                    if (acctNumAndDate[0].Trim().Equals("Posted:"))
                    {
                        Match acctNumRegexMatch = accountRegex.Match(acctNumAndDate[1]);
                        if (acctNumRegexMatch.Success)
                        {
                            String acctNumOfValue = acctNumRegexMatch.Groups["number"].Value;
                            // Rows for other accounts are skipped before the limit check, so they
                            // do not count toward numOfEntries.
                            if (!executingAccount.AccountNumber.Equals(acctNumOfValue))
                            {
                                continue;
                            }

                            DateTime? postedDate = Utilities.ParseDate(tr.SafeSelectSingleNode("td[2]").InnerText);
                            if (postedDate == null)
                            {
                                throw new MessageException("date");
                            }
                            // Only the year part of the parsed posting date is stored in
                            // bookingDate.
                            segHIKAZ["bookingDate", 1] = postedDate.Value.Year;
                            segHIKAZ["accountType", 1] = acctNumRegexMatch.Groups["type"].Value;
                        }
                    }
                    else
                    {
                        segHIKAZ["bookingDate", 1] = "";
                        // Other rows get an empty booking date and the hash of the whole row text.
                        // ExecuteHKEKA compares accountType against OurSysatroHashFunction values.
                        segHIKAZ["accountType", 1] = OurSysatroHashFunction(tr.InnerText);
                    }
                    // The count includes every segment already in the response. With numOfEntries
                    // 3, the fourth qualifying row sets limitReached and ends both loops, and the
                    // acknowledgement carries the extra message line.
                    if(transaction.ResponseSegments.Count >= numOfEntries) {
                        limitReached = true;
                        break;
                    }
                    String anotherString = Utilities.HtmlDecode(tr.SafeSelectSingleNode("td[3]").InnerText);
                    anotherString = spaces.Replace(anotherString, " ").Trim();
                    // Any minus sign in the amount cell marks a debit. For example, "-12.50" gives
                    // 2, and an amount without a minus gives 0.
                    segHIKAZ["creditDebit", 1] = (anotherString.Contains("-")) ? 2 : 0;
                    segHIKAZ["transactionCode", 1] = "999";

                    String anotherString2 = Utilities.HtmlDecode(tr.SafeSelectSingleNode("td[2]").InnerText.Trim());
                    // The second cell must hold at least 16 characters. The value date is its
                    // first ten characters, and the time is the five characters after the
                    // separator at index 10.
                    segHIKAZ["valueDate", 1] = anotherString2.Substring(0, 10);
                    segHIKAZ["valueTime", 1] = anotherString2.Substring(11, 5);
                    segHIKAZ["descriptionOfTransaction", 1] = acctNumAndDate[1];
                    transaction.ResponseSegments.Add(segHIKAZ);
                }
                if (limitReached)
                    break;
                // The next-page link is the second item of the LINKS list. The walk continues
                // until a page lacks it.
                nextPage = cachedDoc.DocumentNode.SelectSingleNode("//form[@name='TRANSACTION_SEARCH_RESULTS']/fieldset[@id='LINKS']/ul/li[2]/a");
                if(nextPage != null)
                    cachedDoc = HandleErrors(Load(nextPage));   // get next page
            } while (nextPage != null);
            if (limitReached)
            {
                transaction.Acknowledgement = Acknowledgement("0020", new String[,] { { "0010", "0000" }, { "0000", "Nachricht wurde entgegengenommen" } });
            }
            else
            {
                transaction.Acknowledgement = Acknowledgement("0020", "0010", "0000");
            }
        }
        /// <summary>
        /// Finds one statement row, loads it, and emits one HIEKA segment per paginated entry, or a
        /// single segment when there are none. accountType is required, and startingPoint chooses
        /// between id lookup and hash lookup.
        /// </summary>
        protected override void ExecuteHKEKA(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            cachedDoc = HandleErrors(Load(cachedDoc.SafeSelectSingleNode("(//fieldset[@id='LIST5']/ul/li)[1]/a")));
            // The accountType field carries the statement identifier: either an anchor id or a
            // hash produced by OurSysatroHashFunction.
            int? numOfEntries = (int?)transaction.OrderSegment["accountType", 1];
            if (numOfEntries.HasValue)
            {
                HtmlNode myIndicatedStatement = null;
                // When startingPoint is present, the lookup matches an anchor id; otherwise it
                // matches hashes of script text.
                int? start = (int?)transaction.OrderSegment["startingPoint", 1];
                HtmlNode nextPage = null;
                do
                {
                    HtmlNodeCollection statements;
                    if (start != null)
                    {
                        // For start 2, account "12345678" and id 4711, the query looks inside the
                        // second ListActions item for a column2 cell with text "12345678" and an
                        // anchor with id "4711".
                        statements = cachedDoc.DocumentNode.SelectNodes(
                            "//form[@name='TRANSACTION_SEARCH_RESULTS']//table//ul[@class='ListActions']/li[" + start
                            + "]//td[@class='column2'][.='" + executingAccount.AccountNumber
                            + "']/a[@id='" + String.Format("{0}", numOfEntries)
                            + "']");

                        if (statements != null)
                        {
                            // More than one matching anchor is treated as ambiguous and rejected.
                            // Exactly one match ends the page walk at once, because this break
                            // leaves the do loop.
                            if (statements.Count > 1 || myIndicatedStatement != null)
                            {
                                throw new KeyValueException("Uninterpretable", "two or more StatementHrefNodes found");
                            }
                            else if (statements.Count == 1)
                            {
                                myIndicatedStatement = statements[0];
                                break;
                            }
                        }
                    }
                    else
                    {
                        statements = cachedDoc.DocumentNode.SelectNodes(
                            "//form[@name='TRANSACTION_SEARCH_RESULTS']/table/tbody/tr/script");
                        if (statements != null)
                        {
                            // The first script whose hash equals the requested value is taken. The
                            // break leaves only the foreach, so the check after it ends the page
                            // walk.
                            foreach (HtmlNode findTransaction in statements)
                            {
                                if (numOfEntries == OurSysatroHashFunction(findTransaction.InnerText))
                                {
                                    if (myIndicatedStatement != null)
                                    {
                                        throw new KeyValueException("Uninterpretable", "two or more StatementHrefNodes found");
                                    }
                                    myIndicatedStatement = findTransaction;
                                    break;
                                }
                            }
                        }
                        if (myIndicatedStatement != null)
                            break;
                    }
                    nextPage = cachedDoc.DocumentNode.SelectSingleNode("//form[@name='TRANSACTION_SEARCH_RESULTS']/fieldset[@id='LINKS']/ul/li[2]/a");
                    if (nextPage != null)
                    {
                        cachedDoc = HandleErrors(Load(nextPage));   // get next page
                    }
                } while (nextPage != null);

                if (myIndicatedStatement != null)
                {
                    // The enclosing form of the matched node is passed to Load to open the
                    // statement page.
                    cachedDoc = HandleErrors(Load(myIndicatedStatement.SafeSelectSingleNode("ancestor::form")));
                }
                else
                {
                    throw new KeyValueException("Uninterpretable", "no StatementHrefNode found");
                }
                HtmlNodeCollection entriesInStatement = cachedDoc.DocumentNode.SelectNodes(
                    "//form[@name='TRANSACTION_SEARCH_RESULTS']/table/tbody/tr/script");
                // The number of script rows on the statement page sets how many segments the do
                // loop below emits. When there are none, the loop still runs once.
                int numOfEntriesInStatement = (entriesInStatement != null) ? entriesInStatement.Count : 0;
                int entryIndex = 0;
                do
                {
                    BACSegment Segment = new BACSegment("HIEKA", bpdSegment.Version);
                    Segment["format", 1] = 3;
                    // The header date is parsed for every segment and is used for bookingDate
                    // year, valueDate and balanceDate.
                    DateTime? bookingDate = Utilities.ParseDate(cachedDoc.SafeSelectSingleNode("//table[@class='tabHeader']//tr[3]/th[@id='QDF_ST_ACC_HDR']").InnerText);
                    if (bookingDate == null)
                    {
                        throw new MessageException("booking");
                    }
                    Segment["bookingDate", "year"] = bookingDate;
                    Segment["bookingDate", "valueDate"] = bookingDate;
                    StringBuilder remarks = new StringBuilder();
                    if (numOfEntriesInStatement == 0)
                    {
                        // With no paginated entries there is no PDF to fetch, so paginationInfo is
                        // left empty.
                        Segment["paginationInfo", 1] = "";
                    }
                    else
                    {
                        // This handler runs on the response to the statement link. It reads the
                        // PDF body into memory in 500-byte chunks, stores it as hex in this
                        // segment, and writes it as Base64 to the trace. Any other content type
                        // throws.
                        var proc = new HtmlWeb.PostResponseHandler((request, response, traceBuffer) =>
                        {
                            String mimeType = response.ContentType;
                            if (mimeType != null && mimeType.ToLower().Equals("application/pdf"))
                            {
                                CryptoTrace.AppendNameValueCrLf(traceBuffer, "Content-Type", response.ContentType, false);
                                System.IO.Stream stream = response.GetResponseStream();
                                System.IO.MemoryStream data = new System.IO.MemoryStream();
                                int s;
                                byte[] buffer = new byte[500];
                                while ((s = stream.Read(buffer, 0, buffer.Length)) > 0)
                                    data.Write(buffer, 0, s);
                                byte[] bytes = data.ToArray();
                                Segment["paginationInfo", 1] = VELSAFEN.Net.Tools.BytesToHexString(bytes);
                                CryptoTrace.AppendNameValueCrLf(traceBuffer, "Transwrap-Content", Convert.ToBase64String(bytes), true);
                            }
                            else
                            {
                                throw new KeyValueException("Uninterpretable", "no PDF for this paginated statement");
                            }
                        });
                        // XPath positions start at 1, so entryIndex 0 selects the first
                        // balance-date span's link.
                        HtmlNode statementLink = cachedDoc.SafeSelectSingleNode("(//table[@class='tabHeader']//span[@id='QDF_BALANCE_DATE_HDR'])[" + (entryIndex + 1) + "]/a");
                        // The handler is attached only for this Load. The finally removes it even
                        // when Load or the handler throws, so later loads do not write into this
                        // segment. The loaded page is discarded and cachedDoc stays on the
                        // statement page.
                        PostResponse += proc;
                        try
                        {
                            this.Load(statementLink);
                        }
                        finally
                        {
                            PostResponse -= proc;
                        }
                        // The remarks hold the balance-date span text, with "&nbsp;" turned into
                        // spaces and trimmed, followed by the link text.
                        remarks.Append(spaces.Replace(Utilities.HtmlDecode(cachedDoc.SafeSelectSingleNode("(//table[@class='tabHeader']//span[@id='QDF_BALANCE_DATE_HDR'])[" + (entryIndex + 1) + "]").InnerText), " ").Trim());
                        remarks.Append(" ");
                        remarks.Append(statementLink.InnerText);
                    }
                    Segment["balanceDate", 1] = bookingDate;
                    Segment["accountType", 1] = numOfEntries;
                    Segment["startingPoint", 1] = start;
                    Segment["informalSection1", 1] = "";
                    Segment["informalSection2", 1] = "";
                    StringBuilder statement = new StringBuilder(remarks.ToString());
                    // Selects cells in even-numbered table rows whose immediately preceding cell
                    // has no colspan. When the row above has a tabTransaction cell, that text plus
                    // the tabTransactionInfo text is used; otherwise the cell's own text. Each
                    // entry ends with a newline.
                    foreach (HtmlNode bookingDetail in cachedDoc.SafeSelectNodes("//form/table/tbody/tr[position() mod 2 = 0]/td[not(preceding-sibling::td[1]/@colspan)]"))
                    {
                        HtmlNode nodeEUWT = bookingDetail.SelectSingleNode("../preceding-sibling::tr[1]/td[@class='tabTransaction']");
                        if (nodeEUWT != null)
                        {
                            statement.Append(spaces.Replace(Utilities.HtmlDecode(nodeEUWT.InnerText), " ").Trim());
                            statement.Append(" ");
                            HtmlNode nodePTZC = bookingDetail.SelectSingleNode("../preceding-sibling::tr[1]/td[@class='tabTransactionInfo']");
                            statement.Append(spaces.Replace(Utilities.HtmlDecode(nodePTZC.InnerText), " ").Trim());
                        }
                        else
                        {
                            statement.Append(spaces.Replace(Utilities.HtmlDecode(bookingDetail.InnerText), " ").Trim());
                        }
                        statement.Append("\n");
                    }
                    Segment["additionalInformation", 1] = statement.ToString();
                    Segment["informalSection5", 1] = "";
                    Segment["numOfMessageLines", 1] = "";
                    Segment["messageLine1", 1] = "";
                    Segment["messageLine5", 1] = "";
                    Segment["messageLine10", 1] = "";
                    // The hex text is stored only when the statement page shows an "Opening
                    // balance" title.
                    if (cachedDoc.DocumentNode.SelectSingleNode("//span[@class='title'][.='Opening balance']") != null)
                    {
                        // Stores the statement's text, with "&nbsp;" removed, as UTF-8 hex.
                        // ExecuteHKQTG decodes it and compares it against row texts to find the
                        // statement again.
                        Segment["balanceStatementEquipped", 1] = VELSAFEN.Net.Tools.BytesToHexString(Encoding.UTF8.GetBytes(spaces.Replace(myIndicatedStatement.InnerText, "")));
                    }
                    transaction.ResponseSegments.Add(Segment);
                } while (++entryIndex < numOfEntriesInStatement);
            }
            else
            {
                throw new KeyValueException("Uninterpretable", "numOfEntries is required");
            }
            transaction.Acknowledgement = Acknowledgement("0020", "0010", "0000");
        }
        /// <summary>
        /// The remainder is taken before Math.Abs, so the argument lies within -99999..99999. That
        /// avoids the overflow Math.Abs throws for int.MinValue.
        /// </summary>
        private static int OurSysatroHashFunction(String myToken)
        {
            // Returns a value in 0..99999 from the text with "&nbsp;" removed, so the same row
            // text gives the same value before and after entity handling. String.GetHashCode is
            // only stable within one runtime, so a value handed out by one process need not match
            // in another.
            return Math.Abs(spaces.Replace(myToken, "").GetHashCode() % 100000);
        }
        /// <summary>
        /// Decodes the hex text from balanceStatementEquipped and searches the result pages for the
        /// row whose text equals it. It opens that row's form and follows the "Opening balance"
        /// element.
        /// </summary>
        protected override void ExecuteHKQTG(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            cachedDoc = HandleErrors(Load(cachedDoc.SafeSelectSingleNode("(//fieldset[@id='LIST5']/ul/li)[1]/a")));
            String ourValue = (String)transaction.OrderSegment["balanceStatementEquipped", 1];
            // Without the stored text no row can be matched, so the request is rejected before any
            // search.
            if (ourValue == null || ourValue.Length == 0)
            {
                throw new KeyValueException("Uninterpretable", "alias string");
            }
            else
            {
                String myStatement = Encoding.UTF8.GetString(Tools.HexStringToBytes(ourValue));
                HtmlNode myIndicatedStatement = null;
                HtmlNode nextPage = null;
                do
                {
                    // Only list-table rows are compared here, while ExecuteHKEKA took its node
                    // from script or anchor elements. A match needs row texts that agree exactly.
                    HtmlNodeCollection statements = cachedDoc.DocumentNode.SelectNodes(
                        "//form[@name='TRANSACTION_SEARCH_RESULTS']/table[@class='ListTable']/tbody/tr");
                    if (statements != null)
                    {
                        foreach (HtmlNode findTransaction in statements)
                        {
                            String ourString = spaces.Replace(findTransaction.InnerText, "");
                            // The match is exact against the row text with "&nbsp;" removed, the
                            // same form that was encoded in ExecuteHKEKA.
                            if (myStatement.Equals(ourString))
                            {
                                if (myIndicatedStatement != null)
                                {
                                    throw new KeyValueException("Uninterpretable", "two or more StatementHrefNodes found");
                                }
                                myIndicatedStatement = findTransaction;
                                break;
                            }
                        }
                    }
                    if (myIndicatedStatement != null)
                        break;
                    nextPage = cachedDoc.DocumentNode.SelectSingleNode("//form[@name='TRANSACTION_SEARCH_RESULTS']/fieldset[@id='LINKS']/ul/li[2]/a");
                    if (nextPage != null)
                    {
                        cachedDoc = HandleErrors(Load(nextPage));   // get next page
                    }
                } while (nextPage != null);
                if (myIndicatedStatement != null)
                {
                    cachedDoc = HandleErrors(Load(myIndicatedStatement.SafeSelectSingleNode("ancestor::form")));
                }
                else
                {
                    throw new KeyValueException("Uninterpretable", "no StatementHrefNode found");
                }
            }
            // Success is judged by the page that follows. If the "Opening balance" title is still
            // present, the step is taken as not done and throws.
            cachedDoc = HandleErrors(Load(cachedDoc.SafeSelectSingleNode("//span[@class='title'][.='Opening balance']")));
            if (cachedDoc.DocumentNode.SelectSingleNode("//span[@class='title'][.='Opening balance']") != null)
            {
                throw new KeyValueException("Uninterpretable", "could not satisfy transaction");
            }
            else
            {
                transaction.Acknowledgement = Acknowledgement("0020", "0010", "0000");
            }
        }
        /// <summary>
        /// Follows the fourth LINKS item from the current page. The result is neither checked nor
        /// kept, and cachedDoc must already hold a page.
        /// </summary>
        protected override void Logout(Object obj)
        {
            Load(cachedDoc.SafeSelectSingleNode("//fieldset[@id='LINKS']/ul/li[4]/a"));
        }
        /// <summary>
        /// Checks a loaded page in a fixed order and returns it unchanged when no check fires, so
        /// callers can wrap Load in it. An alert comes first: text with "incorrect" gives
        /// LoginFailed, anything else gives Undetermined. An error paragraph comes next, then the
        /// paragraph inside any noscript block. Last, a form with class "input" gives
        /// AuthenticationRequired.
        /// </summary>
        protected HtmlDocument HandleErrors(HtmlDocument doc)
        {
            HtmlNode errorNode = doc.DocumentNode.SelectSingleNode("//span[@class='alert']"); // alert errors
            if (errorNode != null)
            {
                if (errorNode.InnerText.Contains("incorrect"))
                {
                    throw new KeyValueException("LoginFailed", errorNode.InnerText.Trim());
                }
                else
                {
                    throw new KeyValueException("Undetermined", "unknown alert error");
                }
            }
            errorNode = doc.DocumentNode.SelectSingleNode("//p[@class='error']"); // page errors
            if (errorNode != null)
            {
                throw new KeyValueException("Uninterpretable", errorNode.InnerText.Trim());
            }
            errorNode = doc.DocumentNode.SelectSingleNode("//noscript");
            if (errorNode != null)
            {
                String ourString = errorNode.SelectSingleNode("p").InnerText.Trim();
                throw new KeyValueException("Uninterpretable", ourString);
            }
            if (doc.DocumentNode.SelectSingleNode("//form[@class='input']") != null)
            {
                throw new KeyValueException("AuthenticationRequired", "Maybe");
            }
            return doc;
        }
    }
}
