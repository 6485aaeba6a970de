/*
 * Drives a web site session through HTML pages and turns what it reads into BACSegment responses
 * for the account list, turnovers, statement entries and contract details. Login loads the start
 * page, fills two inputs and posts the form. The overridden methods share the inherited
 * currentDoc, so each depends on the page an earlier call left behind. ProcessHKVVB and the
 * Execute methods find rows in the account table, post the form's hidden fields to an address
 * built from a row index, and copy cell text or attribute values into segment fields.
 * CheckDocument is applied to most fetched pages and throws on error markers before their content
 * is read.
 */
using System;
using System.Text;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using VELSAFEN.Net;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using System.Security.Cryptography;
using Errors;
using ErrorDetails;
using Strings;

namespace VELSAFEN.Web.Scraper
{
    using StringTable = Strings.StringTable;
    /// <summary>
    /// The fields below hold the parameter segments fetched at construction and the login address;
    /// the parsed page itself lives in the inherited currentDoc.
    /// </summary>
    public class BayernDorbeZo : BACWebScraper
    {
        /// <summary>
        /// Filled by RetrieveBPDs in the constructor through a ref argument, so that method may
        /// replace the instance created just before the call.
        /// </summary>
        private BACSegments bpdSegments;
        /// <summary>
        /// Starts as the constructor's startUrl; Login appends a suffix to it in place, so the
        /// change stays on the instance for any later Login call.
        /// </summary>
        private string loginUrl;

        #region Constructor
        /// -------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="startUrl"></param>
        /// -------------------------------------------------------
        public BayernDorbeZo(string startUrl)
        {
            // Created before the call because RetrieveBPDs takes it by ref, and a ref argument
            // must be definitely assigned.
            bpdSegments = new BACSegments();

            this.RetrieveBPDs(ref bpdSegments);
            loginUrl = startUrl;

            // HtmlAgilityPack's ElementsFlags is a static dictionary shared by every parser in the
            // process; removing the entry first lets Add succeed, since Dictionary.Add throws on
            // an existing key, so constructing a second scraper does not fail here.
            HtmlNode.ElementsFlags.Remove(StringTable.jSKrYvu2Nl(4904));
            // CanOverlap lets the parser accept this element when its tags overlap other elements,
            // and the setting affects all later HtmlDocument loads in the process, not only this
            // scraper's.
            HtmlNode.ElementsFlags.Add(StringTable.jSKrYvu2Nl(4904), HtmlElementFlag.CanOverlap);
        }
        #endregion

        #region Login
        /// <summary>
        /// Loads the login page, writes the user ID and a value from the security parameters into
        /// the same attribute on two nodes, and posts the form; the login counts as failed when the
        /// user ID node can still be found on the posted page.
        /// </summary>
        protected override void Login(BACMessage message)
        {
            // Only this one user ID changes the address; any other ID loads startUrl unchanged.
            if (contact.UserID == StringTable.jSKrYvu2Nl(20300))
            {
                loginUrl += StringTable.jSKrYvu2Nl(20312);
            }
   
            // CheckDocument throws on recognised error pages, so the lookups below only run on a
            // page that passed those checks.
            currentDoc = CheckDocument(Load(loginUrl));

            // The first selector is reused after the post to decide whether the login page was
            // left.
            currentDoc.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(20348)).SetAttributeValue(StringTable.jSKrYvu2Nl(10), contact.UserID);
            currentDoc.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(20396)).SetAttributeValue(StringTable.jSKrYvu2Nl(10), security.getParameter(StringTable.jSKrYvu2Nl(8814)));

            // Two elements found by id are passed to Post, and its result replaces currentDoc only
            // after CheckDocument accepts it.
            currentDoc = CheckDocument(Post(currentDoc.SafeGetElementById(StringTable.jSKrYvu2Nl(20446)), currentDoc.SafeGetElementById(StringTable.jSKrYvu2Nl(20466))));

            // Plain SelectSingleNode returns null when nothing matches, so a missing user ID node
            // means success; finding it again raises a DetailedException.
            if (currentDoc.DocumentNode.SelectSingleNode(StringTable.jSKrYvu2Nl(20348)) != null)
            {
                throw new DetailedException(StringTable.jSKrYvu2Nl(10846), StringTable.jSKrYvu2Nl(20486));
            }

        }
        #endregion

        #region Logout
        /// <summary>
        /// Requests a path resolved against the last response address; any exception from building
        /// the Uri or loading is caught and, when a Ticket exists, traced at error level, and
        /// nothing is rethrown.
        /// </summary>
        protected override void Logout(object scraper)
        {
            try
            {
                // new Uri(base, relative) resolves the path against LastResponseUri, and the
                // loaded page is not passed through CheckDocument.
                currentDoc = Load(new Uri(LastResponseUri, StringTable.jSKrYvu2Nl(20628)).AbsoluteUri);
            }
            catch (Exception e)
            {
                // Without a Ticket the exception is dropped without any trace.
                if (Ticket != null)
                    Ticket.Trace(BACMonitorTraceLevel.Error, StringTable.jSKrYvu2Nl(20686), e);
            }
        }
        #endregion

        /// <summary>
        /// Adds one segment built only from contact data, then for each account row an account
        /// segment to the transaction and a matching balance segment to the inherited
        /// balanceSegments list. When the first row selector finds nothing, a form post fetches
        /// another page and a second selector is used.
        /// </summary>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            BACSegment vvbSegment = new BACSegment(StringTable.jSKrYvu2Nl(18486), 3);
            vvbSegment[StringTable.jSKrYvu2Nl(18500),  1] =  contact.UserID;
            vvbSegment[StringTable.jSKrYvu2Nl(18536), 1] = StringTable.jSKrYvu2Nl(18562);
            vvbSegment[StringTable.jSKrYvu2Nl(18568), 1] = StringTable.jSKrYvu2Nl(18562);
            vvbSegment.Verify();
            transHKVVB.ResponseSegments.Add(vvbSegment);

            // SelectNodes returns null, not an empty collection, when nothing matches; that null
            // is what triggers the fallback post.
            HtmlNodeCollection allAccounts = currentDoc.DocumentNode.SelectNodes(StringTable.jSKrYvu2Nl(20718));
               
            if(allAccounts ==null)
            {
                // The result of this post is not passed through CheckDocument, and the new page is
                // read with a different row selector than the first attempt.
                currentDoc = Post(currentDoc.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(20796)), currentDoc.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(20812)));
                allAccounts = currentDoc.SafeSelectNodes(StringTable.jSKrYvu2Nl(20872));
            }

            // Each row needs at least six cells: 0 and 1 give number and owner, 3 and 4 the type
            // text, 5 the balance; fewer cells make the indexing throw.
            foreach (HtmlNode accountRow in allAccounts)
            {
                BACSegment updSegment = new BACSegment(StringTable.jSKrYvu2Nl(20968), 5);

                var cells = accountRow.SelectNodes(StringTable.jSKrYvu2Nl(846));
                string accountNumber = cells[0].InnerText.Trim();

                string owner = cells[1].InnerText.Trim();
                // The stored number is exactly the trimmed first-cell text; ExecuteDKBUM and
                // ExecuteDKBKD later find rows by comparing that same trimmed text.
                updSegment[StringTable.jSKrYvu2Nl(20982), StringTable.jSKrYvu2Nl(12942)] = accountNumber;
                updSegment[StringTable.jSKrYvu2Nl(20982), StringTable.jSKrYvu2Nl(15724)] = StringTable.jSKrYvu2Nl(21018);

                updSegment[StringTable.jSKrYvu2Nl(18636), 1] = contact.UserID;
                updSegment[StringTable.jSKrYvu2Nl(21028), 1] = StringTable.jSKrYvu2Nl(21060);

                BACWebScraper.SetAccountOwner(updSegment, owner);

                // Cell 4 comes before cell 3 in the joined text, which is stored as it stands,
                // before the upper-casing below.
                string accountType = cells[4].InnerText.Trim() + StringTable.jSKrYvu2Nl(5088) + cells[3].InnerText.Trim();
                updSegment[StringTable.jSKrYvu2Nl(21070), 1] = accountType;

                // Upper-casing only affects the copy used for matching; the field written above
                // keeps the original casing.
                accountType = accountType.ToUpper();

                // The checks run in order and the first match wins, so text containing both of the
                // first two markers maps to the first code; a type matching none of the three
                // aborts the whole call after segments for earlier rows were already added.
                if (accountType.Contains(StringTable.jSKrYvu2Nl(21122)))
                    accountType = StringTable.jSKrYvu2Nl(21134);
                else if (accountType.Contains(StringTable.jSKrYvu2Nl(21142)))
                    accountType = StringTable.jSKrYvu2Nl(21158);
                else if (accountType.Contains(StringTable.jSKrYvu2Nl(21166)))
                    accountType = StringTable.jSKrYvu2Nl(21186);
                else
                    throw new ProcessingException(StringTable.jSKrYvu2Nl(21194) + accountType); 
                        

                updSegment[StringTable.jSKrYvu2Nl(21242), 1] = accountType;

                // Accounts whose number ends in this suffix get three transaction entries; all
                // others get the same three plus one more.
                if (accountNumber.EndsWith(StringTable.jSKrYvu2Nl(21262)))
                {
                    Utilities.AppendTransactionsToUpd(updSegment, StringTable.jSKrYvu2Nl(17114), StringTable.jSKrYvu2Nl(13110), StringTable.jSKrYvu2Nl(13124));
                }
                else
                {
                    Utilities.AppendTransactionsToUpd(updSegment, StringTable.jSKrYvu2Nl(17114), StringTable.jSKrYvu2Nl(13110), StringTable.jSKrYvu2Nl(13124), StringTable.jSKrYvu2Nl(13138));
                }


                transHKVVB.ResponseSegments.Add(updSegment);

                // Key fields are copied from the account segment so both segments describe the
                // same account; only the bank code comes from contact.
                BACSegment balanceSegment = new BACSegment(StringTable.jSKrYvu2Nl(21268), 6);
                balanceSegment[StringTable.jSKrYvu2Nl(12840), StringTable.jSKrYvu2Nl(12942)] = updSegment[StringTable.jSKrYvu2Nl(20982), StringTable.jSKrYvu2Nl(12942)];
                balanceSegment[StringTable.jSKrYvu2Nl(12840), StringTable.jSKrYvu2Nl(15724)] = StringTable.jSKrYvu2Nl(21018);
                balanceSegment[StringTable.jSKrYvu2Nl(12840), StringTable.jSKrYvu2Nl(12900)] = contact.BankCode;
                balanceSegment[StringTable.jSKrYvu2Nl(21070), 1] = updSegment[StringTable.jSKrYvu2Nl(21070), 1];

                // The sign decides the marker while the amount field stores the absolute value: a
                // parsed -12.50 is stored as 12.50 with the marker chosen for negatives, and zero
                // takes the other marker.
                decimal? amount = Utilities.ParseDecimal(cells[5].InnerText.Trim());
                balanceSegment[StringTable.jSKrYvu2Nl(21282), StringTable.jSKrYvu2Nl(15996)] = Math.Abs(amount.Value);
                balanceSegment[StringTable.jSKrYvu2Nl(21282), StringTable.jSKrYvu2Nl(21312)] = (amount < 0 ? StringTable.jSKrYvu2Nl(21364) : StringTable.jSKrYvu2Nl(21358));
                // The currency is copied from the account segment, which holds the fixed value set
                // above.
                balanceSegment[StringTable.jSKrYvu2Nl(21282), StringTable.jSKrYvu2Nl(16010)] = updSegment[StringTable.jSKrYvu2Nl(21028), 1];
                // The balance date is the local date of the run, not a date read from the page.
                balanceSegment[StringTable.jSKrYvu2Nl(21282), StringTable.jSKrYvu2Nl(21370)] = DateTime.Today;

                // balanceSegments is inherited state, so these balances stay on the instance after
                // this call; they are not added to transHKVVB.
                balanceSegments.Add(balanceSegment);

            }
        }

        /// <summary>
        /// Clears an attribute on the node that ProcessHKVVB passes to Post in its fallback; only
        /// the parsed document changes, no request is sent.
        /// </summary>
        private void ResetAccountField()
        {
            currentDoc.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(20796)).SetAttributeValue(StringTable.jSKrYvu2Nl(8414), "");
        }

        /// <summary>
        /// Finds the executing account's row position and balance on the current page, posts the
        /// form's hidden fields to an address ending with that position, and fills the response
        /// with the balance and every turnover on the returned page.
        /// </summary>
        protected override void ExecuteDKBUM(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            BACSegment turnoverResponse = new BACSegment(StringTable.jSKrYvu2Nl(21386), 2);
            // The account reference is echoed from the order segment into the response.
            turnoverResponse[StringTable.jSKrYvu2Nl(21400), 1] = transaction.OrderSegment[StringTable.jSKrYvu2Nl(21400), 1];

            HtmlNodeCollection allAccounts = currentDoc.DocumentNode.SafeSelectNodes(StringTable.jSKrYvu2Nl(20718));

            // The index counts rows before the match from zero, so a match in the third row gives
            // 2; when no row matches, it ends equal to the row count and balance stays null.
            int innderIndex = 0;
            decimal? balance = null;
            foreach (HtmlNode accountRow in allAccounts)
            {
                // Only the first cell is compared, with exact, case-sensitive equality after
                // trimming.
                if (accountRow.SelectSingleNode(StringTable.jSKrYvu2Nl(846)).InnerText.Trim().Equals(executingAccount.AccountNumber))
                {
                    balance = Utilities.ParseDecimal(accountRow.SelectNodes(StringTable.jSKrYvu2Nl(846))[5].InnerText.Trim());
                    break;
                }

                innderIndex++;
            }

            // Every hidden input is resent with its name and value, each empty when its attribute
            // is absent; the loop needs at least one hidden input, because SelectNodes gives null
            // when none match.
            HtmlNodeCollection hidden = currentDoc.SafeGetElementById(StringTable.jSKrYvu2Nl(20446)).SelectNodes(StringTable.jSKrYvu2Nl(4870));
            HtmlWebScraper.FormFields fields = new HtmlWebScraper.MultiPartFormFields(currentDoc.Encoding);
            foreach (HtmlNode hiddenField in hidden)
            {
                fields.Add(hiddenField.GetAttributeValue(StringTable.jSKrYvu2Nl(74), ""), hiddenField.GetAttributeValue(StringTable.jSKrYvu2Nl(10), ""));  
            }

            // The index is appended as decimal text to a relative path and resolved against
            // LastResponseUri, so index 2 ends the path with 2.
            currentDoc = Post(fields, new Uri(LastResponseUri, StringTable.jSKrYvu2Nl(21434) + innderIndex).AbsoluteUri);

            // StatusCode is checked before CheckDocument, so a missing page is reported with its
            // own message rather than run through the error-page checks.
            if (StatusCode == HttpStatusCode.NotFound)
            {
                throw new DetailedException(StringTable.jSKrYvu2Nl(9370), StringTable.jSKrYvu2Nl(21584));
            }

            currentDoc = CheckDocument(currentDoc);

            // The currency is fixed rather than read from the page; AddTurnovers starts each
            // turnover from the same value.
            string currency = StringTable.jSKrYvu2Nl(21060);
            turnoverResponse[StringTable.jSKrYvu2Nl(21658), 1] = currency;

            // Balance fields are only set when the account row was found; zero goes with the
            // non-negative marker, as in ProcessHKVVB.
            if (balance != null)
            {
                turnoverResponse[StringTable.jSKrYvu2Nl(21704), StringTable.jSKrYvu2Nl(15996)] = Math.Abs(balance.Value);
                turnoverResponse[StringTable.jSKrYvu2Nl(21704), StringTable.jSKrYvu2Nl(21312)] = (balance.Value >= 0 ? StringTable.jSKrYvu2Nl(21358) : StringTable.jSKrYvu2Nl(21364));
                turnoverResponse[StringTable.jSKrYvu2Nl(21704), StringTable.jSKrYvu2Nl(16010)] = currency;
                // DateTime.Now records date and time, unlike the DateTime.Today used for balances
                // in ProcessHKVVB.
                turnoverResponse[StringTable.jSKrYvu2Nl(21704), StringTable.jSKrYvu2Nl(21370)] = DateTime.Now;
            }

            HtmlNodeCollection jList = currentDoc.SafeSelectNodes(StringTable.jSKrYvu2Nl(21734));

            AddTurnovers(turnoverResponse, jList);

            turnoverResponse.Verify();
            transaction.ResponseSegments.Add(turnoverResponse);

        }

        /// <summary>
        /// Writes one group of fields per turnover node, named with a running count from 1, so the
        /// first node fills the group ending in 1; the amount is stored unsigned, with its sign
        /// taken from a separate cell.
        /// </summary>
        private void AddTurnovers(BACSegment turnoverResponse, HtmlNodeCollection jList)
        {
            string purpose;
            decimal? amount;
            int count = 0;
            foreach (HtmlNode turnoverNode in jList)
            {
                count++;
                string currency = StringTable.jSKrYvu2Nl(21060);
                // currency is reset for each node because it is passed by ref, so a value left by
                // one row's parse cannot carry into the next.
                amount = Utilities.ParseDecimal(turnoverNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(21826)).InnerText, ref currency);
                turnoverResponse[StringTable.jSKrYvu2Nl(21844) + count, StringTable.jSKrYvu2Nl(21884)] = Math.Abs(amount.Value);
                // Only an exact match of the untrimmed cell text with the fixed value selects the
                // first marker; any other text, including text with surrounding whitespace,
                // selects the other.
                turnoverResponse[StringTable.jSKrYvu2Nl(21844) + count, StringTable.jSKrYvu2Nl(21312)] = (turnoverNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(21922)).InnerText.Equals(StringTable.jSKrYvu2Nl(21940)) ? StringTable.jSKrYvu2Nl(21358) : StringTable.jSKrYvu2Nl(21364));

                // After decoding, trimming and removing a separator, the text needs at least eight
                // characters laid out in groups of two, two and four; the next line reorders them,
                // so AABBCCCC becomes CCCCBBAA.
                string bookingDate = Utilities.HtmlDecode(turnoverNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(21946)).InnerText).Trim().Replace(StringTable.jSKrYvu2Nl(8966), "");
                bookingDate = bookingDate.Substring(4, 4) + bookingDate.Substring(2, 2) + bookingDate.Substring(0, 2);
                VirtualDate vDate = VirtualDate.Parse(bookingDate);
                turnoverResponse[StringTable.jSKrYvu2Nl(21844) + count, StringTable.jSKrYvu2Nl(21964)] = vDate.ToString();

                // The value date is optional: empty text or a fixed placeholder leaves that field
                // unset for this turnover.
                string valutaDate = Utilities.HtmlDecode(turnoverNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(21996)).InnerText).Trim().Replace(StringTable.jSKrYvu2Nl(8966), "");
                if (!string.IsNullOrEmpty(valutaDate) && valutaDate != StringTable.jSKrYvu2Nl(22014) )
                {
                    valutaDate = valutaDate.Substring(4, 4) + valutaDate.Substring(2, 2) + valutaDate.Substring(0, 2);
                    VirtualDate vVD = VirtualDate.Parse(valutaDate);    
                    turnoverResponse[StringTable.jSKrYvu2Nl(21844) + count, StringTable.jSKrYvu2Nl(22028)] = vVD.ToString();
                }

                purpose =  Utilities.HtmlDecode(turnoverNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(22070)).InnerText).Trim();
                // Truncation happens after conversion, so the 100-character limit applies to the
                // converted text.
                purpose = purpose.ConvertStringToHBCI(true);

                if (purpose.Length > 100)
                    purpose = purpose.Substring(0, 100);

                turnoverResponse[StringTable.jSKrYvu2Nl(21844) + count, StringTable.jSKrYvu2Nl(22088)] = purpose;

            }
        }

        /// <summary>
        /// Posts nothing: it rechecks the current page and turns each row of its account table into
        /// a numbered entry; executingAccount and bpdSegment are not read, so the entries come from
        /// whatever page currentDoc holds.
        /// </summary>
        protected override void ExecuteDKBKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            BACSegment currentAccountStatementResponse = new BACSegment(StringTable.jSKrYvu2Nl(22118), 3);
            currentDoc = CheckDocument(currentDoc);

            HtmlNodeCollection allTransactions = currentDoc.DocumentNode.SelectNodes(StringTable.jSKrYvu2Nl(20718));

            // The reset runs after the rows are collected, so it does not change what the loop
            // reads.
            ResetAccountField();

            // Entries are numbered from 1. allTransactions is taken without the Safe variant, so a
            // page without rows gives null and the statement stays empty.
            for (int i = 0; allTransactions != null && i < allTransactions.Count; i++)
            {
                AddAccountEntry(currentAccountStatementResponse, allTransactions[i], i+1);
            }


            currentAccountStatementResponse.Verify();
            transaction.ResponseSegments.Add(currentAccountStatementResponse);
        }

        /// <summary>
        /// Maps one table row to the entry group numbered i; the type uses the same three markers
        /// as ProcessHKVVB but maps them to different codes, and an unmatched type throws, leaving
        /// earlier entries in the segment.
        /// </summary>
        private void AddAccountEntry(BACSegment statementResponseSegment, HtmlNode transactionNode, int i)
        {
            string type = Utilities.HtmlDecode(transactionNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(22184)).InnerText.Trim()).ToUpper();
            if (type.Contains(StringTable.jSKrYvu2Nl(21122)))
                type = StringTable.jSKrYvu2Nl(8978);
            else if (type.Contains(StringTable.jSKrYvu2Nl(21142)))
                type = StringTable.jSKrYvu2Nl(22198);
            else if (type.Contains(StringTable.jSKrYvu2Nl(21166)))
                type = StringTable.jSKrYvu2Nl(22204);
            else
                throw new ProcessingException(StringTable.jSKrYvu2Nl(21194) + type); 

            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22240)] = type;

            string accountNumber = Utilities.HtmlDecode(transactionNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(22276)).InnerText.Trim());
            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(21400)] = accountNumber;

            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22290)] = Utilities.HtmlDecode(transactionNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(22334)).InnerText.Trim());
            string shortText = Utilities.HtmlDecode(transactionNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(22348)).InnerText.Trim());
            // Short text keeps at most its first 20 characters, so a 25-character text loses its
            // last five.
            if (shortText.Length > 20)
                shortText = shortText.Substring(0, 20);
            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22362)] = shortText;
            // currency starts from the fixed value and passes by ref through both parses; the
            // amount's currency field is written after the first parse and the balance currency
            // after the second.
            string currency = StringTable.jSKrYvu2Nl(21060);
            string amountText = Utilities.HtmlDecode(transactionNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(22400)).InnerText.Trim());
            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22414)] = Utilities.ParseDecimal(amountText, ref currency);
            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22452)] = currency;

            string balanceText = "";
            decimal? balance = null;
            balanceText = Utilities.HtmlDecode(transactionNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(22498)).InnerText.Trim());

            // The placeholder means no balance: the field gets 0 and balance stays null, and
            // because a null nullable compares false with 0, the sign field then takes the
            // non-negative marker.
            if (balanceText == StringTable.jSKrYvu2Nl(22014) )
            {
                statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22512)] = 0;
            }
            else
            {
                balance = Utilities.ParseDecimal(balanceText, ref currency);
                statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22512)] = Math.Abs(balance.Value);
            }
            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22546)] = DateTime.Now;
            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22582)] = currency;
            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22624)] = (balance < 0 ? StringTable.jSKrYvu2Nl(21364) : StringTable.jSKrYvu2Nl(21358));


            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22690)] = 1;
            statementResponseSegment[StringTable.jSKrYvu2Nl(22210) + i, StringTable.jSKrYvu2Nl(22728)] = 1;
        }
        

        /// <summary>
        /// Uses the same row search and hidden-field post as ExecuteDKBUM, with a different path
        /// before the index, then reads the contract details from attributes of nodes on the
        /// returned page, each empty when its attribute is absent.
        /// </summary>
        protected override void ExecuteDKBKD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            BACSegment contractResponse = new BACSegment(StringTable.jSKrYvu2Nl(22768), 2);

            HtmlNodeCollection allAccounts = currentDoc.DocumentNode.SafeSelectNodes(StringTable.jSKrYvu2Nl(20718));

            // Without a matching row the index equals the row count, so the post targets a
            // position past the last row.
            int innderIndex = 0;
            foreach (HtmlNode accountRow in allAccounts)
            {
                if (accountRow.SelectSingleNode(StringTable.jSKrYvu2Nl(846)).InnerText.Trim().Equals(executingAccount.AccountNumber))
                {
                    break;
                }
                innderIndex++;
            }

            HtmlNodeCollection hidden = currentDoc.SafeGetElementById(StringTable.jSKrYvu2Nl(20446)).SelectNodes(StringTable.jSKrYvu2Nl(4870));
            HtmlWebScraper.FormFields fields = new HtmlWebScraper.MultiPartFormFields(currentDoc.Encoding);
            foreach (HtmlNode hiddenField in hidden)
            {
                fields.Add(hiddenField.GetAttributeValue(StringTable.jSKrYvu2Nl(74), ""), hiddenField.GetAttributeValue(StringTable.jSKrYvu2Nl(10), ""));
            }

            currentDoc = Post(fields, new Uri(LastResponseUri, StringTable.jSKrYvu2Nl(22782) + innderIndex).AbsoluteUri);
            currentDoc = CheckDocument(currentDoc);

            contractResponse[StringTable.jSKrYvu2Nl(21400), 1] = executingAccount.AccountNumber;
            contractResponse[StringTable.jSKrYvu2Nl(21658), 1] = StringTable.jSKrYvu2Nl(21060);
            contractResponse[StringTable.jSKrYvu2Nl(22362), 1] = currentDoc.DocumentNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(22932)).GetAttributeValue(StringTable.jSKrYvu2Nl(10), "");
            string firstPart = currentDoc.DocumentNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(23062)).GetAttributeValue(StringTable.jSKrYvu2Nl(10), "");
            string secondPart = currentDoc.DocumentNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(23132)).GetAttributeValue(StringTable.jSKrYvu2Nl(10), "");
            // The description joins two attribute values with the same separator ProcessHKVVB uses
            // for the account type.
            contractResponse[StringTable.jSKrYvu2Nl(22290), 1] = firstPart + StringTable.jSKrYvu2Nl(5088) + secondPart;
            contractResponse[StringTable.jSKrYvu2Nl(23204), StringTable.jSKrYvu2Nl(23228)] = Utilities.ParseDate(currentDoc.DocumentNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(23262)).GetAttributeValue(StringTable.jSKrYvu2Nl(10), ""));

            string currency = StringTable.jSKrYvu2Nl(21060);
            string amountText = currentDoc.DocumentNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(23388)).GetAttributeValue(StringTable.jSKrYvu2Nl(10), "");
            // currency flows by ref from this parse into the amount's currency field and then into
            // the balance parse below, so the two currency fields differ only if that second parse
            // changes it.
            contractResponse[StringTable.jSKrYvu2Nl(23522), StringTable.jSKrYvu2Nl(15996)] = Utilities.ParseDecimal(amountText, ref currency);

            contractResponse[StringTable.jSKrYvu2Nl(23522), StringTable.jSKrYvu2Nl(16010)] = currency;

            contractResponse[StringTable.jSKrYvu2Nl(22240), 1] = 1;
            // The balance time stamp is the time of the run, not a value from the page.
            contractResponse[StringTable.jSKrYvu2Nl(23552), StringTable.jSKrYvu2Nl(21370)] = DateTime.Now;
            contractResponse[StringTable.jSKrYvu2Nl(23204), StringTable.jSKrYvu2Nl(23578)] = currentDoc.DocumentNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(23600)).GetAttributeValue(StringTable.jSKrYvu2Nl(10), "");
            // The balance is stored unsigned with a separate marker; zero takes the non-negative
            // marker, as elsewhere in this class.
            decimal? balance = Utilities.ParseDecimal(currentDoc.DocumentNode.SafeSelectSingleNode(StringTable.jSKrYvu2Nl(23750)).GetAttributeValue(StringTable.jSKrYvu2Nl(10), ""), ref currency);
            contractResponse[StringTable.jSKrYvu2Nl(23552), StringTable.jSKrYvu2Nl(15996)] = Math.Abs(balance.Value);
            contractResponse[StringTable.jSKrYvu2Nl(23552), StringTable.jSKrYvu2Nl(16010)] = currency;

            contractResponse[StringTable.jSKrYvu2Nl(23552), StringTable.jSKrYvu2Nl(21312)] = (balance < 0 ? StringTable.jSKrYvu2Nl(21364) : StringTable.jSKrYvu2Nl(21358));

            contractResponse.Verify();

            transaction.ResponseSegments.Add(contractResponse);
        }

        #region CheckDocument(HtmlDocument)
        /// ------------------------------------------------------------
        /// <summary>
        /// Check the HTML doc for error pages and return it unchanged
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        /// ------------------------------------------------------------
        private static HtmlDocument CheckDocument(HtmlDocument doc)
        {
            // Every page is checked with the same fixed value passed as customerID.
            return ErrorChecks(doc, StringTable.jSKrYvu2Nl(10846));
        }

        /// <summary>
        /// Runs five lookups in a fixed order and throws on the first that matches, so a page with
        /// several markers reports only the earliest; a page matching none is returned unchanged,
        /// which lets callers wrap it around Load or Post.
        /// </summary>
        private static HtmlDocument ErrorChecks(HtmlDocument doc, string customerID)
        {
            HtmlNode sc = doc.DocumentNode.SelectSingleNode(StringTable.jSKrYvu2Nl(23888));
            // This case needs both the node and a text inside its inner HTML; the node alone is
            // not an error.
            if(sc != null && sc.InnerHtml.Contains(StringTable.jSKrYvu2Nl(23940)))
                throw new DetailedException(StringTable.jSKrYvu2Nl(9370), sc.InnerText.Trim());

            sc = doc.DocumentNode.SelectSingleNode(StringTable.jSKrYvu2Nl(23976));
                    if (sc!=null)
                    {
                        // Any node matched here throws; the text test only chooses which of two
                        // messages is used.
                        if(sc.InnerText.Contains(StringTable.jSKrYvu2Nl(24040)))
                            throw new DetailedException(StringTable.jSKrYvu2Nl(24070), StringTable.jSKrYvu2Nl(24082));
                        else
                            throw new DetailedException(StringTable.jSKrYvu2Nl(9370), sc.InnerText.Trim());
                    }

            // This case throws ProcessingException instead of DetailedException, with a fixed
            // message and no page text.
            sc = doc.DocumentNode.SelectSingleNode(StringTable.jSKrYvu2Nl(24236));
                if(sc!=null)
                    throw new ProcessingException(StringTable.jSKrYvu2Nl(24338));

            sc = doc.DocumentNode.SelectSingleNode(StringTable.jSKrYvu2Nl(24432));
            // Uses the same code and message as the not-found status check in ExecuteDKBUM.
            if(sc!=null)
                throw new DetailedException(StringTable.jSKrYvu2Nl(9370), StringTable.jSKrYvu2Nl(21584));

            sc = doc.DocumentNode.SelectSingleNode(StringTable.jSKrYvu2Nl(24508));
            // The matched node's trimmed text becomes the exception message, under its own code.
            if (sc != null)
                throw new DetailedException(StringTable.jSKrYvu2Nl(24680), sc.InnerText.Trim());
            return doc;


        }
        #endregion
    }
}
