/*
 * Drives a card-number-and-PIN web banking session through form posts and turns the pages into
 * banking protocol segments. Login posts the card number, encoded by js against a page token. The
 * PIN is then either taken from a "card / PIN" parameter or asked for through a two-step dialog
 * that FinishTwoStepTransactionImpl resumes. DoPINInput finishes the sign-in, saves the session
 * tokens (ipdValue, initFwtkValue) and caches homeDoc, accountsDoc and the account overview in
 * currentDoc. GetHIUPD, ExecuteHKKAZ, ExecuteSepaOrder and Logout all read those cached pages and
 * tokens, so they depend on DoPINInput having completed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using BPDs = VELSAFEN.Net.BACSegments;
using Segment = VELSAFEN.Net.BACSegment;
using Segments = System.Collections.Generic.List<VELSAFEN.Net.BACSegment>;
using ScraperTools = HtmlAgilityPackExtensions.HtmlWebScraper;
using ParseException = Errors.ProcessingException;

namespace VELSAFEN.Web.Scraper
{
    public partial class BankOfScotlandScraper : BACWebScraper
    {
        /// <summary>
        /// Static, so one parameter-data instance is shared by every scraper in the process; each
        /// constructor passes it to RetrieveBPDs by reference.
        /// </summary>
        static BPDs bpds;
        /// <summary>
        /// Page returned after the session-init post in DoPINInput; Logout and the overview and
        /// product-hierarchy posts take their forms from it.
        /// </summary>
        HtmlAgilityPack.HtmlDocument homeDoc;
        /// <summary>
        /// Starts as the placeholder "Card Number" and is replaced by the customer name from the
        /// home page when the page shows one; it is written as the owner of every account segment.
        /// </summary>
        string accountOwner;
        /// <summary>
        /// Value of the init_fwtk element in the XML reply to the PIN post. It is sent back as
        /// ws.fakeURI on the statement download and on logout.
        /// </summary>
        string initFwtkValue;
        /// <summary>
        /// Value of the ipd element from the same XML reply, sent as secureSolutionState on
        /// statement and transfer posts.
        /// </summary>
        string ipdValue;
        /// <summary>
        /// Matches a combined "digits / digits" password, for example "12345678 / 4321", which
        /// gives Password = 12345678 and card_type = 4321.
        /// </summary>
        static Regex cardNumberPattern;
        /// <summary>
        /// Relative path that every explicit field post in this class goes to.
        /// </summary>
        static string postUrl;
        /// <summary>
        /// Read from the MX200_prv_fwd_stack input after the card-number post; it prefixes the
        /// encoded PIN and is passed along with the PIN request.
        /// </summary>
        string forwardStack;
        /// <summary>
        /// Page returned by the product-hierarchy post; statement downloads and transfers start
        /// their navigation from its forms.
        /// </summary>
        HtmlAgilityPack.HtmlDocument accountsDoc;

        /// <summary>
        /// Builds a fresh list on every read. The parameter with ID "Password" holds the card
        /// number, 8 to 20 digits. "SecondPassword" holds the PIN, 1 to 20 digits.
        /// </summary>
        public override List<ParameterInfo> Parameters
        {
            get
            {
                return new List<ParameterInfo>()
                {
                    new ParameterInfo() { ID = "Password", Name = "Card Number", Info = "Enter your card number", Type = ParameterType.Numeric, MinLength = 8, MaxLength = 20, ShowCrypted = true, IsPassword = false },
                    new ParameterInfo() { ID = "SecondPassword", Name = "PIN", Info = "Enter your PIN", Type = ParameterType.Numeric, MinLength = 1, MaxLength = 20, ShowCrypted = true, IsPassword = false }
                };
            }
        }

        /// <summary>
        /// Runs once per process and sets up the shared static fields before any instance exists.
        /// </summary>
        static BankOfScotlandScraper()
        {
            bpds = new BPDs();
            cardNumberPattern = new Regex(@"^(?'Password'\d+)\s*/\s*(?'card_type'\d+)$");
            postUrl = "/custompages/personalmb/mbos.htm";
        }

        public BankOfScotlandScraper()
            : base()
        {
            this.accountOwner = "Card Number";
            RetrieveBPDs(ref bpds);

            // HtmlNode.ElementsFlags is a static dictionary. Changing it here affects how every
            // HtmlAgilityPack document is parsed after the first instance is built. Remove is
            // called before Add because Add on an existing key would throw.
            HtmlAgilityPack.HtmlNode.ElementsFlags.Remove("option");
            HtmlAgilityPack.HtmlNode.ElementsFlags.Add("option", HtmlAgilityPack.HtmlElementFlag.CanOverlap);
            HtmlAgilityPack.HtmlNode.ElementsFlags.Remove("br");
        }

        /// <summary>
        /// Searches the raw page text, not the DOM, for the first occurrence of field_name and
        /// returns the quoted text after it. For example, given SEQ_TOP.f.ws.sfwk_token='abc' it
        /// returns abc. When mandatory is false, every miss returns null; otherwise it throws.
        /// </summary>
        string GetFieldValue(HtmlAgilityPack.HtmlDocument html, string field_name, bool mandatory = true)
        {
            string quote_mark = null;
            int position = html.Text.IndexOf(field_name);
            if (position == -1)
            {
                if (mandatory) throw new ParseException("Field name '" + field_name + "' not found.");
                return null;
            }
            // The loop pre-increments, so scanning starts one character past the end of the name.
            // Spaces, tabs and '=' are skipped until the first quote, and any other character
            // counts as not found.
            position += field_name.Length;
            for (; ++position < html.Text.Length; )
            {
                char current = html.Text[position];
                if (current == '\'')
                {
                    quote_mark = "'";
                    position++;
                    break;
                }
                else if (current == '"')
                {
                    quote_mark = "\"";
                    position++;
                    break;
                }
                else if (current == ' ' || current == '=' || current == '\t')
                {
                }
                else
                {
                    if (mandatory) throw new ParseException("Field name '" + field_name + "' not found.");
                    return null;
                }
            }

            // The value ends at the next occurrence of the same quote character, so single- and
            // double-quoted values are both handled; an empty string comes back for '' or "".
            int end_position = html.Text.IndexOf(quote_mark, position);
            if (end_position == -1)
            {
                if (mandatory) throw new ParseException("Field name '" + field_name + "' not found.");
                return null;
            }
            return html.Text.Substring(position, end_position - position);
        }

        /// <summary>
        /// Step one of sign-in. When the card-number parameter carries a "/ PIN" suffix, the whole
        /// login finishes in this call. Otherwise it stops after asking for the PIN, and
        /// FinishTwoStepTransactionImpl continues once an answer arrives.
        /// </summary>
        protected override void Login(VELSAFEN.Net.BACMessage message)
        {
            string pin_needed = null;
            string card_number = security.getParameter("Password");
            // With the combined form "12345678 / 4321", card_number becomes 12345678 and
            // pin_needed becomes 4321. A plain card number leaves pin_needed null.
            Match m = cardNumberPattern.Match(card_number);
            if (m.Success)
            {
                pin_needed = m.Groups["card_type"].Value;
                card_number = m.Groups["Password"].Value;
            }

            ScraperTools.FormFields fields = new ScraperTools.UrlEncodedFormFields(Encoding.UTF8) {
                { "js_flag", "Y" },
                { "request_type", "NEW" },
                { "APPLICATION_ID", "D999" },
                { "INSTITUTION_CODE", "ZZ" },
                { "BEAN_INVOKED", "" },
                };
            // The first post only opens a session. A reply that contains an html element is
            // treated as an unexpected captcha page, so the expected reply is a fragment that
            // carries the token fields.
            HtmlAgilityPack.HtmlDocument doc = Post(fields, postUrl);
            if (doc.DocumentNode.SelectSingleNode("//html") != null)
            {
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Captcha page unexpected.");
            }
            string fwktoken = GetFieldValue(doc, "SEQ_TOP.f.ws.sfwk_token", true);
            string fakeURI = GetFieldValue(doc, "SEQ_TOP.f.ws.fakeURI_full", true);
            // The card number is not sent as typed; js combines it with the page's sfwk token, and
            // the result is sent as PinUserInput.
            string url = js(card_number, fwktoken);
            fields = new ScraperTools.UrlEncodedFormFields(Encoding.UTF8) {
                { "WEBSESSION_TOKEN", contact.UserID },
                { "PinUserInput", url },
                { "js_flag", "Y" },
                { "request_type", "NEW" },
                { "INSTITUTION_CODE", "ZZ" },
                { "APPLICATION_ID", "SECURITY_VALIDATION_PAGE" },
                { "SFWK_TOKEN", fwktoken },
                { "fakeURI_full", fakeURI }
            };
            currentDoc = Post(fields, postUrl);

            // Checks the two error markers in turn: a p.error paragraph maps to a fixed message,
            // and a span.pinerror passes the bank's own decoded text on.
            HtmlAgilityPack.HtmlNode error_node = currentDoc.DocumentNode.SelectSingleNode("//p[@class='error']");
            if (error_node != null)
            {
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Incorrect Card Number.");
            }
            error_node = currentDoc.DocumentNode.SelectSingleNode("//span[@class='pinerror']");
            if (error_node != null)
            {
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, Utilities.HtmlDecode(error_node.InnerText.Trim()));
            }
            HtmlAgilityPack.HtmlNode pr_node = ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.restricted_result");
            // Saved in the field because DoPINInput runs later, possibly in another call, and
            // needs it to build the PIN value.
            forwardStack = ScraperTools.SafeSelectSingleNode(pr_node, "input[@id='MX200_prv_fwd_stack']").GetAttributeValue("value", "");
            if (pin_needed == null)
            {
                // The active security function decides the dialog: "Photo" gets a query message,
                // and any other function gets a numeric secure-answer request whose question text
                // FinishTwoStepTransactionImpl later matches.
                if (contact.GetActiveSecurityFunction().Id == "Photo")
                {
                    RequestQueryMessage(message, Dialog.DialogType);
                }
                else
                    RequestSecureAnswer(message, forwardStack, "Numeric", "Enter your PIN");
                return;
            }
            // Waits one second between the card-number post and the PIN post when both happen in
            // the same call.
            System.Threading.Thread.Sleep(1000);
            DoPINInput(message, new VELSAFEN.Net.BACSecureString(pin_needed));
        }

        /// <summary>
        /// Completes sign-in from the page Login left in currentDoc. It posts the encoded PIN,
        /// reads the session tokens from the XML reply, then makes three more posts that fill
        /// homeDoc, accountsDoc and finally currentDoc with the account overview that GetHIUPD
        /// parses.
        /// </summary>
        void DoPINInput(VELSAFEN.Net.BACMessage message, VELSAFEN.Net.BACSecureString PIN_input)
        {
            HtmlAgilityPack.HtmlNode pr_node = ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.restricted_result");
            string pin_entry_key_field = GetFieldValue(currentDoc, "SEQ_MIDDLE.f.ws.inp_enc_entry", true);
            string body_onload = GetFieldValue(currentDoc, "SEQ_BOTTOM.pg.body_onload", true);
            // The PIN is combined by js with the inp_enc_entry key and wrapped as forwardStack +
            // ";urlEncode:" + code + ";:;".
            string url = forwardStack + ";urlEncode:" + js(PIN_input.GetPlainString(), pin_entry_key_field) + ";:;";
            // SetAttributeValue changes inputs inside currentDoc itself; pr_node, with these
            // edited values, is what Post receives.
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='validation_id']").SetAttributeValue("value", "MX200");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='Pin']").SetAttributeValue("value", body_onload);
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@id='MX200_PinEntry']").SetAttributeValue("value", url);
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='BEAN_INVOKED']").SetAttributeValue("value", "SECURITY_VALIDATION_PAGE");
            currentDoc.OptionDefaultStreamEncoding = Encoding.UTF8;
            currentDoc = Post(pr_node, "");
            pr_node = ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.restricted_result");

            // The reply to the PIN post is expected to be well-formed XML. Any parse failure, or a
            // missing ipd or init_fwtk element, ends the login with the same generic "Login
            // error".
            XmlDocument doc = null;
            try
            {
                doc = new XmlDocument();
                // A null XmlResolver stops LoadXml from fetching any external DTD or entity that
                // the reply refers to.
                doc.XmlResolver = null;
                doc.LoadXml(currentDoc.Text);
            }
            catch (Exception)
            {
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Login error");
            }
            XmlElement node = doc.SelectSingleNode("//ipd") as XmlElement;
            if (node == null)
            {
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Login error");
            }
            ipdValue = node.GetAttribute("value");
            XmlElement initfwtkEl = doc.SelectSingleNode("//init_fwtk") as XmlElement;
            if (initfwtkEl == null)
            {
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Login error");
            }
            initFwtkValue = initfwtkEl.GetAttribute("value");

            pr_node = ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.restricted_result");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='wam.ar']").SetAttributeValue("value", "session_init_encryption_key_");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='submitValue']").SetAttributeValue("value", "MX200");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='sfwk_token']").SetAttributeValue("value", "");
            // Clearing sfwk_token and setting wam.ar to the session-init value yields the home
            // page, which is kept for later navigation and for Logout.
            homeDoc = Post(pr_node, "");

            HtmlAgilityPack.HtmlNode owner_node = homeDoc.DocumentNode.SelectSingleNode("//span[@class='customer_name']");
            if (owner_node != null)
            {
                // The greeting text has "Welcome" removed; for example "Welcome Jane Doe" becomes
                // "Jane Doe". When the span is absent, the placeholder from the constructor stays.
                accountOwner = Utilities.HtmlDecode(owner_node.InnerText).Trim().Replace("Welcome", "").Trim();
            }

            // The same two inputs are set on two different forms: the product-hierarchy form
            // produces accountsDoc, and the content_center form below produces the overview page
            // that GetHIUPD parses.
            HtmlAgilityPack.HtmlNode product_hierarchy_node = ScraperTools.SafeSelectSingleNode(homeDoc, "div.panel.product_hierarchy");
            ScraperTools.SafeSelectSingleNode(product_hierarchy_node, "input[@id='MX240_rt_frm']").SetAttributeValue("value", "MX200");
            ScraperTools.SafeSelectSingleNode(product_hierarchy_node, "input[@name='validation_id']").SetAttributeValue("value", "MX240");
            accountsDoc = Post(product_hierarchy_node, "");

            ScraperTools.SafeSelectSingleNode(homeDoc, "div.panel.restricted_result");
            HtmlAgilityPack.HtmlNode content_node = ScraperTools.SafeSelectSingleNode(homeDoc, "div.content.content_center");
            ScraperTools.SafeSelectSingleNode(content_node, "input[@id='MX240_rt_frm']").SetAttributeValue("value", "y");
            ScraperTools.SafeSelectSingleNode(content_node, "input[@name='validation_id']").SetAttributeValue("value", "MX237");
            currentDoc = Post(content_node, "");
        }

        /// <summary>
        /// Resumes the dialog started in Login by matching the question text of the pending
        /// request. "Identification confirmed" (after the Photo step) asks for the PIN, and "Enter
        /// your PIN" submits it. Any other question returns the message untouched.
        /// </summary>
        public override VELSAFEN.Net.BACMessage FinishTwoStepTransactionImpl(VELSAFEN.Net.BACMessage message, VELSAFEN.Net.BACSecureString secureAnswer)
        {
            string question = GetRequestedQuestion(message);
            if (question == "Identification confirmed")
            {
                RequestSecureAnswer(message, forwardStack, "Numeric", "Enter your PIN");
            }
            else if (question == "Enter your PIN")
            {
                DoPINInput(message, secureAnswer);
            }
            return message;
        }

        /// <summary>
        /// Answers the user-parameter request with one HIUPA segment followed by one HIUPD per
        /// account. GetHIUPD also fills balanceSegments along the way; each HIUPD is verified
        /// before it is added.
        /// </summary>
        protected override void ProcessHKVVB(VELSAFEN.Net.BACTransaction transaction)
        {
            transaction.ResponseSegments.Add(AssembleHIUPA(contact));
            foreach (Segment segment in GetHIUPD())
            {
                segment.Verify();
                transaction.ResponseSegments.Add(segment);
            }
            transaction.Acknowledgement = Acknowledgement("0010", "Vorgang korrekt ausgeführt", "DATEN");
        }

        /// <summary>
        /// Builds one account segment per overview row. As a side effect, it also adds a balance
        /// segment to balanceSegments, which ExecuteHKKAZ reads later.
        /// </summary>
        Segments GetHIUPD()
        {
            // The loop starts at index 1, so the first tbody row is never read; rows without an
            // accountTitle cell are skipped too, so there can be fewer segments than rows.
            Segments hiupds = new Segments();
            HtmlAgilityPack.HtmlNodeCollection bankAccountNodes = ScraperTools.SafeSelectNodes(currentDoc, "//tbody[@class='body']/tr");
            for (int i = 1; i < bankAccountNodes.Count; i++)
            {
                Segment hiupd = new Segment("HIUPD", 5);
                HtmlAgilityPack.HtmlNode accountNode = bankAccountNodes[i].SelectSingleNode("td[@class='accountTitle']");
                if (accountNode != null)
                {
                    HtmlAgilityPack.HtmlNode accountLink = ScraperTools.SafeSelectSingleNode(accountNode, "a");
                    // The product_title text becomes the BLZ here and in the balance segment;
                    // ExecuteHKKAZ matches balances to accounts by this value.
                    string bankCode = Utilities.HtmlDecode(ScraperTools.SafeSelectSingleNode(accountNode, "div[@class='product_title']").InnerText.Trim());
                    string accountType = Utilities.HtmlDecode(ScraperTools.SafeSelectSingleNode(accountNode, "div[@class='product_type']").InnerText.Trim());
                    Utilities.HtmlDecode(ScraperTools.SafeSelectSingleNode(accountNode, "div[@class='acctNumber']").InnerText.Trim());
                    string productName = Utilities.HtmlDecode(ScraperTools.SafeSelectSingleNode(accountNode, "div[@class='accountType']").InnerText.Trim());
                    string parsedAccount = Utilities.HtmlDecode(accountLink.InnerText.Trim());

                    hiupd["KTV", "Kontonummer"] = parsedAccount;
                    hiupd["Kontoproduktbezeichnung", 1] = productName;
                    hiupd["KTV", "Länderkennzeichen"] = "826";
                    hiupd["KTV", "BLZ"] = bankCode;
                    hiupd["Kunden-ID", 1] = contact.UserID;
                    hiupd["Kontoart", 1] = accountType;
                    SetAccountOwner(hiupd, accountOwner);

                    string parsedBalance = Utilities.HtmlDecode(ScraperTools.SafeSelectSingleNode(bankAccountNodes[i], "td[@class='number text_right']").InnerText.Trim());
                    // "EUR" is only the starting value. ParseDecimal takes it by reference and may
                    // replace it with a currency found in the balance text, and the same value is
                    // then used for account and balance currency.
                    string parsedBalanceCurrency = "EUR";
                    decimal? balance = Utilities.ParseDecimal(parsedBalance, ref parsedBalanceCurrency);
                    hiupd["Kontowährung", 1] = parsedBalanceCurrency;

                    Segment hisal = new Segment("HISAL", 6);
                    hisal["Kontoverbindung", "Kontonummer"] = parsedAccount;
                    hisal["Kontoverbindung", "Länderkennzeichen"] = "826";
                    hisal["Kontoverbindung", "BLZ"] = bankCode;
                    hisal["Kontoproduktbezeichnung", 1] = productName;
                    hisal["Kontowährung", 1] = parsedBalanceCurrency;
                    // The amount is stored without a sign and the sign goes into the credit
                    // marker. For example "-12.50" gives D and 12.50. A balance that cannot be
                    // parsed compares as not less than zero, so it is marked C and has no amount.
                    hisal["Saldo", "Kreditkennzeichen"] = (balance < 0m) ? "D" : "C";
                    if (balance.HasValue)
                    {
                        hisal["Saldo", "Betrag"] = Math.Abs(balance.Value);
                    }
                    hisal["Saldo", "Währung"] = hisal["Kontowährung", 1];
                    // The balance is stamped with today's date, not a date read from the page.
                    hisal["Saldo", "Datum"] = DateTime.Today;
                    balanceSegments.Add(hisal);

                    Utilities.AppendTransactionsToUpd(hiupd, "DauerauftragTage", "SteuerBankleitzahl", "Ausdruckskennzeichen", "Belegart");
                    hiupds.Add(hiupd);
                }
            }
            return hiupds;
        }

        /// <summary>
        /// Pairs the low byte of each UTF-16 character of p1 with a byte of p2, XORs them and joins
        /// the values with "+". The loop steps by 2 up to the longer input's character count. Past
        /// p1's end m1 is 10, and past p2 (checked against i itself) m2 is 9. When m2 is not 9 and
        /// m1 is 10 the loop stops. Example: p1 = "12", p2 = "ab" gives size 2, so only i = 0 runs:
        /// 49 XOR 97 = 80, result "80".
        /// </summary>
        string js(string p1, string p2)
        {
            int size = 0;
            byte[] az = Encoding.Unicode.GetBytes(p1);
            byte[] kp = Encoding.Unicode.GetBytes(p2);
            if (p1.Length > p2.Length)
                size = p1.Length;
            else
                size = p2.Length;

            int[] result = new int[size];
            string results = "";
            byte m1;
            byte m2;
            for (int i = 0; i < size; i += 2)
            {
                if ((i / 2) >= p1.Length)
                {
                    m1 = 10;
                }
                else
                {
                    m1 = az[i];
                }
                if (i >= p2.Length)
                {
                    m2 = 9;
                }
                else
                {
                    m2 = kp[i];
                }
                if (m2 == 9) result[i] = m2;
                else if (m1 == 10) { break; }
                result[i] = (m1 ^ m2);
                results += ((i == 0) ? result[i].ToString() : "+" + result[i].ToString());
            }
            return results;
        }

        /// <summary>
        /// Reuses the restricted_result form from homeDoc with validation_id "logout" and the
        /// init_fwtk token; the reply is not checked.
        /// </summary>
        protected override void Logout(object obj)
        {
            HtmlAgilityPack.HtmlNode pr_node = ScraperTools.SafeSelectSingleNode(homeDoc, "div.panel.restricted_result");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='validation_id']").SetAttributeValue("value", "logout");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@id='ws.fakeURI']").SetAttributeValue("value", initFwtkValue);
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@id='MX237_loadState']").SetAttributeValue("value", "y");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@id='MX237_Screen']").SetAttributeValue("value", "");
            Post(pr_node, "");
        }

        /// <summary>
        /// Produces one statement for the requested account and period. Missing dates default to
        /// the last 365 days. The closing balance starts from the cached overview balance and is
        /// overwritten by values from the downloaded text when they are present.
        /// </summary>
        protected override void ExecuteHKKAZ(Segment bpd_segment, VELSAFEN.Net.BACAccount executing_account, VELSAFEN.Net.BACTransaction transaction, bool all_accounts, DateTime start_date, DateTime end_date)
        {
            VELSAFEN.Net.Swift.BACSwiftStatement swift_statement = null;
            if (start_date == DateTime.MinValue)
                start_date = DateTime.Now.AddDays(-1 * 365);
            if (end_date == DateTime.MinValue)
                end_date = DateTime.Now;
            HtmlAgilityPack.HtmlNode pr_node = ScraperTools.SafeSelectSingleNode(accountsDoc, "div.panel.product_hierarchy");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@id='MX240_rt_frm']").SetAttributeValue("value", "initVal");
            ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='validation_id']").SetAttributeValue("value", "y");
            // Posting the product-hierarchy form puts the transaction search page, with its
            // account and type selects, into currentDoc.
            currentDoc = Post(pr_node, "");

            decimal? amount = null;
            // Takes the first cached HISAL whose BLZ and account number match, restoring the sign:
            // D with 12.50 becomes -12.50. No match leaves amount null, and the closing balance
            // then starts at zero.
            foreach (Segment statement in balanceSegments)
            {
                if (((string)statement["Kontoverbindung", "BLZ"] == executing_account.BankCode) && VELSAFEN.Net.BACAccount.AreEqualAccountNumbers((string)statement["Kontoverbindung", "Kontonummer"], executing_account.AccountNumber))
                {
                    string balanceType = statement["Saldo", "Kreditkennzeichen"] as string;
                    decimal? balance = (decimal?)statement["Saldo", "Betrag"];
                    if ((balanceType == "D") && balance.HasValue)
                    {
                        amount = decimal.Negate(balance.Value);
                        break;
                    }
                    else
                    {
                        amount = balance;
                        break;
                    }
                }
            }
            // v_node is taken before the edits below. Those edits use absolute XPath on currentDoc
            // and change nodes in place, so the select choices and date inputs are set before
            // v_node is posted.
            HtmlAgilityPack.HtmlNode v_node = ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.restricted_result");
            HtmlAgilityPackExtensions.HtmlSelectBox selectAccount = new HtmlAgilityPackExtensions.HtmlSelectBox(ScraperTools.SafeSelectSingleNode(currentDoc, "//select[@name='account_group']"));
            // Options are matched by their visible text: the account number for the account, and
            // the literal "Betaling" for the transaction type. Either missing ends the request
            // with an error.
            if (!selectAccount.SelectOptionByText(executing_account.AccountNumber))
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Account to read mutations is not available");
            HtmlAgilityPackExtensions.HtmlSelectBox selectType = new HtmlAgilityPackExtensions.HtmlSelectBox(ScraperTools.SafeSelectSingleNode(currentDoc, "//select[@name='transaction_type']"));
            if (!selectType.SelectOptionByText("Betaling"))
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Transaction type to read mutations is not available");
            ScraperTools.SafeSelectSingleNode(currentDoc, "//input[@name='input_start_date']").SetAttributeValue("value", start_date.ToString("dd-MM-yyyy"));
            ScraperTools.SafeSelectSingleNode(currentDoc, "//input[@name='input_end_date']").SetAttributeValue("value", end_date.ToString("dd-MM-yyyy"));
            ScraperTools.SafeSelectSingleNode(currentDoc, "//input[@name='sp_number']").SetAttributeValue("value", "0");
            ScraperTools.SafeSelectSingleNode(currentDoc, "//input[@name='wam.ar']").SetAttributeValue("value", "y");

            currentDoc = Post(v_node, "");

            string view_state = ScraperTools.SafeSelectSingleNode(ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.restricted_result"), "//input[@id='javax.faces.ViewState']").GetAttributeValue("value", "");
            ScraperTools.SafeSelectSingleNode(currentDoc, "//init_fwtk").GetAttributeValue("value", "");

            // The download request itself. It sends the view state from the search result, the two
            // session tokens and TXT as the format, and gives dates as dd-MM-yyyy in some fields
            // and dd/MM/yyyy in others.
            ScraperTools.FormFields fields = new ScraperTools.UrlEncodedFormFields(Encoding.UTF8);
            fields["javax.faces.ViewState"] = view_state;
            fields["account_group"] = executing_account.AccountNumber + "()";
            fields["HBCI_IB_TRANSTYPE"] = "Payment";
            fields["MX240_rt_hid"] = "";
            fields["MX240_pageNumber"] = "1";
            fields["NEXT_INPUT_START_DATE"] = start_date.ToString("dd-MM-yyyy");
            fields["NEXT_INPUT_END_DATE"] = end_date.ToString("dd-MM-yyyy");
            fields["MX240_INPUT_START_DATE"] = "";
            fields["MX240_INPUT_END_DATE"] = "";
            fields["MX240_listRefresh"] = "1";
            fields["sp_number"] = "1";
            fields["show_button"] = "";
            fields["APPLICATION_ID"] = "searchResults";
            fields["secureSolutionState"] = ipdValue;
            fields["ws.switchtopage"] = "y";
            fields["ws.fakeURI"] = initFwtkValue;
            fields["MX240_rt_frm"] = "initVal";
            fields["from"] = "initVal";
            fields["MX240_mtid"] = "HBCI_IB_TRANSTYPE";
            fields["format"] = "";
            fields["MX240_start_date"] = start_date.ToString("dd/MM/yyyy");
            fields["MX240_end_date"] = end_date.ToString("dd/MM/yyyy");
            fields["yearPost"] = "";
            fields["monthPost"] = "";
            fields["transaction_type"] = "Payment";
            fields["request_status"] = "NEW";
            fields["currency"] = "EUR";
            fields["SyncToken"] = "";
            fields["download_format"] = "TXT";

            // The opening balance starts at zero and both currencies start as EUR; the response
            // handler may replace all of them.
            swift_statement = new VELSAFEN.Net.Swift.BACSwiftStatement();
            swift_statement.TransactionReferenceNumber = "NONREF";
            swift_statement.AccountIdentificationCode = executing_account.BankCode + "/" + executing_account.AccountNumber;
            swift_statement.StatementNumber = "1";
            swift_statement.ClosingBalanceCurrencyCode = "EUR";
            swift_statement.OpeningBalanceCurrencyCode = "EUR";
            swift_statement.OpeningBalanceAmount = decimal.Zero;
            swift_statement.OpeningBalanceDate = start_date;
            swift_statement.ClosingBalanceDate = end_date;
            if (amount.HasValue)
                swift_statement.ClosingBalanceAmount = amount.Value;
            else
                swift_statement.ClosingBalanceAmount = decimal.Zero;

            // Reads the raw download before Post parses it. Only replies whose content type
            // contains text/html are handled. The whole body is buffered so it can be written to
            // the trace as Base64 and then read again line by line as Windows-1252 text.
            HtmlAgilityPack.HtmlWeb.PostResponseHandler handleResponseBankStatement = delegate(VELSAFEN.Net.BACHttpWebRequest request, VELSAFEN.Net.BACHttpWebResponse post_response, StringBuilder trace_buffer)
            {
                if (post_response.ContentType.ToLower().Contains("text/html"))
                {
                    MemoryStream ms = new MemoryStream();
                    Stream respStream = post_response.GetResponseStream();
                    byte[] buffer = new byte[4096];
                    int bytesRead = 0;
                    while ((bytesRead = respStream.Read(buffer, 0, buffer.Length)) > 0)
                        ms.Write(buffer, 0, bytesRead);
                    ms.Position = 0;
                    byte[] arr = ms.ToArray();
                    HtmlAgilityPackExtensions.CryptoTrace.AppendNameValueCrLf(trace_buffer, "Content-Type", post_response.ContentType, false);
                    HtmlAgilityPackExtensions.CryptoTrace.AppendNameValueCrLf(trace_buffer, "Body", Convert.ToBase64String(arr), true);
                    ms.Seek(0, SeekOrigin.Begin);
                    System.IO.StreamReader sr = new System.IO.StreamReader(ms, Encoding.GetEncoding(1252));
                    string l;
                    while ((l = sr.ReadLine()) != null)
                    {
                        l = Utilities.HtmlDecode(l).Trim();
                        if (!string.IsNullOrEmpty(l))
                        {
                            // Tab-separated lines with two columns are header values: Currency
                            // (kept only if longer than 2 characters), Opening balance and Closing
                            // balance. Four-column lines other than the "Date" header are
                            // bookings.
                            string[] columns = l.Split(new string[] { "\t" }, StringSplitOptions.None);
                            if (columns.Length == 2)
                            {
                                if (columns[0].StartsWith("Currency") && columns[1].Length > 2)
                                {
                                    swift_statement.OpeningBalanceCurrencyCode = columns[1].Trim();
                                    swift_statement.ClosingBalanceCurrencyCode = columns[1].Trim();
                                }
                                else if (columns[0].StartsWith("Opening balance"))
                                {
                                    decimal? opening = Utilities.ParseDecimal(columns[1].Replace(" ", "").Replace("£", ""));
                                    if (opening.HasValue)
                                        swift_statement.OpeningBalanceAmount = opening.Value;
                                }
                                else if (columns[0].StartsWith("Closing balance"))
                                {
                                    decimal? closing = Utilities.ParseDecimal(columns[1].Replace(" ", "").Replace("£", ""));
                                    if (closing.HasValue)
                                        swift_statement.ClosingBalanceAmount = closing.Value;
                                }
                            }
                            if (columns.Length == 4 && columns[0] != "Date")
                            {
                                VELSAFEN.Net.Swift.BACSwiftStatementLine line = new VELSAFEN.Net.Swift.BACSwiftStatementLine(swift_statement);
                                DateTime? date = Utilities.ParseDate(columns[0]);
                                if (date.HasValue)
                                {
                                    line.ValidityDate = date.Value;
                                    // Spaces and the pound sign are removed before parsing. A
                                    // debit is negated and wins over a credit, so debit "£ 12.50"
                                    // becomes -12.50 with code 20, and credit-only rows give
                                    // positive amounts with code 51. A row whose date does not
                                    // parse is dropped.
                                    decimal? debit = Utilities.ParseDecimal(columns[2].Replace(" ", "").Replace("£", ""));
                                    decimal? credit = Utilities.ParseDecimal(columns[3].Replace(" ", "").Replace("£", ""));
                                    if (debit.HasValue)
                                        line.Amount = decimal.Negate(debit.Value);
                                    else if (credit.HasValue)
                                        line.Amount = credit.Value;
                                    line.CustomerReference = "NONREF";
                                    line.TransactionType = "NMSC";
                                    line.BusinessTransactionCode = line.Amount < decimal.Zero ? 20 : 51;
                                    line.Purpose = columns[1];
                                    swift_statement.StatementLines.Add(line);
                                }
                            }
                        }
                    }
                    sr.Close();
                    ms.Close();
                }
            };

            HtmlAgilityPack.HtmlWeb.PreRequestHandler preRequestSetHeaders = delegate(VELSAFEN.Net.BACHttpWebRequest request)
            {
                request.Accept = "application/xml, text/xml, */*; q=0.01";
                request.Headers.Add("x-requested-with", "XMLHttpRequest");
                request.Headers.Add("User-Agent", "Mozilla/5.0");
                return true;
            };

            // Both handlers are attached only for this one post and removed in finally, even when
            // Post throws, so later posts in the session do not send these headers or run the
            // statement parser.
            try
            {
                PreRequest += preRequestSetHeaders;
                PostResponse += handleResponseBankStatement;
                currentDoc = Post(fields, postUrl);
            }
            finally
            {
                PreRequest -= preRequestSetHeaders;
                PostResponse -= handleResponseBankStatement;
            }
            Segment segment = new Segment("HKKAZek", bpd_segment.Version);
            segment["Gebuchte Umsätze", 1] = swift_statement;
            transaction.ResponseSegments.Add(segment);
            // With no bookings, the statement is still returned, and a 3040 note is added to the
            // success acknowledgement.
            if (swift_statement.StatementLines.Count == 0)
            {
                transaction.Acknowledgement = Acknowledgement("0010", new string[,] { { "Vorgang korrekt ausgeführt", "DATEN" }, { "3040", "Saldo im Kontoauszug deutet auf fehlende weitere Buchungen hin" } });
                return;
            }
            transaction.Acknowledgement = Acknowledgement("0010", "Vorgang korrekt ausgeführt", "DATEN");
        }

        protected override void ExecuteHKCCS(Segment bpd_segment, VELSAFEN.Net.BACAccount executing_account, VELSAFEN.Net.BACTransaction transaction, VELSAFEN.Net.BACSepaMessage sepa_message)
        {
            ExecuteSepaOrder(executing_account, transaction, sepa_message);
        }

        protected override void ExecuteHKCSE(Segment bpd_segment, VELSAFEN.Net.BACAccount executing_account, VELSAFEN.Net.BACTransaction transaction, VELSAFEN.Net.BACSepaMessage sepa_message)
        {
            ExecuteSepaOrder(executing_account, transaction, sepa_message);
        }

        /// <summary>
        /// Makes one internal transfer from the first order in the SEPA message; any further orders
        /// are ignored. It opens the transfer page, finds the target and source cells, posts the
        /// transfer, and then posts a confirmation. Each post must show "Success", then
        /// "Confirmed", in PageStatus-Paragraph, or the order fails.
        /// </summary>
        void ExecuteSepaOrder(VELSAFEN.Net.BACAccount account, VELSAFEN.Net.BACTransaction transaction, VELSAFEN.Net.BACSepaMessage sepa_message)
        {
            VELSAFEN.Net.BACSepaOrder order = sepa_message.Orders[0];
            HtmlAgilityPack.HtmlNode menu_node = ScraperTools.SafeSelectSingleNode(accountsDoc, "div.content.content_center");
            ScraperTools.SafeSelectSingleNode(menu_node, "input[@id='MX240_rt_frm']").SetAttributeValue("value", "inProg_menu");
            ScraperTools.SafeSelectSingleNode(menu_node, "input[@name='validation_id']").SetAttributeValue("value", "internaltransfer");
            currentDoc = Post(menu_node, "");
            HtmlAgilityPack.HtmlNode pr_node = ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.restricted_result");
            string acctno = null;
            HtmlAgilityPack.HtmlNode account_node = ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.product_hierarchy");
            HtmlAgilityPack.HtmlNodeCollection element_list = account_node.SelectNodes(".//td");

            // rowcounts ends as the index of the first td in the product hierarchy whose value
            // attribute contains the target IBAN, and that index is sent as form:accountindex.
            int rowcounts = 0;
            foreach (HtmlAgilityPack.HtmlNode element in element_list)
            {
                if (element.GetAttributeValue("value", "").Contains(order.ToAccount.IBAN))
                {
                    acctno = element.GetAttributeValue("value", "").Trim();
                    break;
                }
                rowcounts++;
            }

            if (string.IsNullOrEmpty(acctno))
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Specified Account No is Not Available");

            // Orders below 1.00 are refused before anything is posted.
            if (order.Amount < 1.0m)
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Belastingen minimum bedrag: 0.10 EUR");

            // sourcerow is the index of the first account_list cell whose text equals the source
            // account number, and it is sent as form:sourceindex. The matching cell replaces
            // account_node.
            HtmlAgilityPack.HtmlNodeCollection source_list = ScraperTools.SafeSelectSingleNode(currentDoc, "div.panel.account_list").SelectNodes(".//td");
            int sourcerow = 0;
            foreach (HtmlAgilityPack.HtmlNode element in source_list)
            {
                if (element.InnerText.Equals(account.AccountNumber.ToString()))
                {
                    account_node = element;
                    break;
                }
                sourcerow++;
            }

            ScraperTools.FormFields received_params = new ScraperTools.UrlEncodedFormFields(currentDoc.Encoding);
            // The account details come from the cell's onclick call. The text between the first
            // '(' and the last ')' is split on commas, and at least seven arguments are needed.
            // For f('a','b','c','d','e','f','g') the code is b, the id d, the branch e and the
            // type f, with quotes removed.
            string onclick = account_node.GetAttributeValue("onclick", "");
            if (!string.IsNullOrEmpty(onclick))
            {
                int index = onclick.IndexOf('(');
                if (index > 0)
                    onclick = onclick.Substring(index + 1);
                index = onclick.LastIndexOf(')');
                if (index > 0)
                    onclick = onclick.Substring(0, index);
                string[] arguments = onclick.Split(new string[] { "," }, StringSplitOptions.None);
                if (arguments.Length >= 7)
                {
                    received_params["form:accountid"] = arguments[3].Trim().Replace("'", "");
                    received_params["form:accountbranch"] = arguments[4].Trim().Replace("'", "");
                    received_params["form:accounttype"] = arguments[5].Trim().Replace("'", "");
                    received_params["form:accountcode"] = arguments[1].Trim().Replace("'", "");
                }
                else
                    throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Account details could not be read");
            }
            else
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Account details could not be read");

            DateTime payment_date;
            string payment_type;
            // An order segment of type "Belegart" is sent as a future payment on the SEPA
            // execution date; any other type is immediate with today's date.
            if (transaction.OrderSegment.Type.Equals("Belegart"))
            {
                payment_date = sepa_message.ExecutionDate;
                payment_type = "future";
                ScraperTools.SafeSelectSingleNode(pr_node, "input[@name='futurepayment_date']").SetAttributeValue("value", payment_date.ToString());
            }
            else
            {
                payment_date = DateTime.Now;
                payment_type = "immediate";
            }

            string view_state = ScraperTools.SafeSelectSingleNode(pr_node, "//input[@id='javax.faces.ViewState']").GetAttributeValue("value", "");
            received_params["javax.faces.ViewState"] = view_state;
            received_params["form:accountselect"] = account_node.GetAttributeValue("value", "");
            received_params["form:accountselect_hidden"] = acctno;
            received_params["form:creditorselect"] = payment_type;
            // The amount goes out twice: with a comma separator (12.5 becomes "12,5") and with the
            // invariant point ("12.5").
            received_params["form:amountnumbers"] = order.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");
            received_params["form:amountdecimals"] = order.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture);
            received_params["form:ec1"] = "";
            received_params["form:ec2"] = account.AccountNumber;
            received_params["form:selectcreditor"] = "";
            received_params["form:bicvalidated"] = order.ToAccount.BIC;
            received_params["form:purpose"] = "";
            received_params["form:footer"] = "";
            received_params["form:saveasaddressbook"] = "";
            received_params["form:creditortext"] = "";
            received_params["form:multipleibanavailable"] = "";
            received_params["form:creditoriban"] = order.ToAccount.IBAN;
            received_params["form:bicvalidatedlabel"] = "";
            received_params["form:futurepayment_check"] = "on";
            received_params["form:warningifamounttoohigh"] = "";
            received_params["form:residualsencekey"] = "";
            received_params["form:paymentdate"] = payment_date.ToString("dd/MM/yyyy");
            received_params["form:futurepayment_text"] = DateTime.Now.ToString("dd-MM-yyyy");
            received_params["form:futurepayment_hidden"] = "true";
            received_params["form:creationdate"] = DateTime.Now.ToString("dd/MM/yyyy");
            received_params["form:iballowzero"] = "";
            received_params["form:inputtextminlength"] = "";
            received_params["form:inputtextmaxlength"] = "";
            received_params["form:paymenttype"] = payment_type;
            received_params["form:ibanminlength"] = "";
            received_params["form:ibanmaxlength"] = "";
            received_params["form:_idcl"] = "";
            received_params["form_2"] = "";
            received_params["p"] = "";
            received_params["APPLICATION_ID"] = "internaltransfer";
            received_params["secureSolutionState"] = ipdValue;
            received_params["MX240_rt_frm"] = "inProg_menu";
            received_params["ws.switchtopage"] = "";
            received_params["ws.fakeURI"] = "";
            received_params["form:accountindex"] = rowcounts.ToString();
            received_params["form:sourceindex"] = sourcerow.ToString();

            currentDoc = Post(received_params, postUrl);
            if (!ScraperTools.SafeGetElementById(currentDoc, "PageStatus-Paragraph").InnerText.Contains("Success"))
            {
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Payment Failed");
            }

            // The confirmation form needs the fresh view state and fakeURI from the success page,
            // not the values sent in the first post.
            HtmlAgilityPack.HtmlNode doc2 = ScraperTools.SafeSelectSingleNode(currentDoc, "//div[@class='content.body']");
            string ws1 = ScraperTools.SafeSelectSingleNode(doc2, "//input[@id='javax.faces.ViewState']").GetAttributeValue("value", "");
            string ws2 = ScraperTools.SafeSelectSingleNode(doc2, "input[@id='ws.fakeURI']").GetAttributeValue("value", "");

            ScraperTools.FormFields received_params2 = new ScraperTools.UrlEncodedFormFields(currentDoc.Encoding);
            received_params2["javax.faces.ViewState"] = ws1;
            received_params2["APPLICATION_ID"] = "Confirm";
            received_params2["secureSolutionState"] = ipdValue;
            received_params2["MX240_rt_frm"] = "inProg_menu";
            received_params2["ws.switchtopage"] = "internaltransfer";
            received_params2["ws.fakeURI"] = ws2;

            currentDoc = Post(received_params2, postUrl);
            if (!ScraperTools.SafeGetElementById(currentDoc, "PageStatus-Paragraph").InnerText.Contains("Confirmed"))
            {
                throw new VELSAFEN.Net.BACException(VELSAFEN.Net.BACException.Types.TransactionFaliure, "Payment confirmation failed");
            }
        }
    }
}
