/*
 * Logs in to a card issuer's customer web site by filling in and posting its HTML forms. It then
 * turns the returned pages and embedded JSON into banking response segments for accounts, balances
 * and card statements. Login can stop halfway to ask the user for a security code.
 * FinishTwoStepTransactionImpl resumes it by routing each answer, by dialog type, to
 * SubmitSecurityCode, SubmitMctpAnswer or SubmitMethodAnswer, and the last step ends in
 * CompleteLogin. ProcessHKVVB fills the per-account token, balance and balance-segment collections
 * that ExecuteHKSAL and ExecuteDKKKU read, so it has to run first. CompactJsonDecoder unpacks the
 * cache-referenced JSON found on the account summary page.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using System.Net;
using System.IO;
using VELSAFEN.Net;
using HtmlAgilityPackExtensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PairException = ErrorDetails.DetailedException;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Provides the ability to access the A M E X web site and retrieve balances and recent transactions.
    /// </summary>
    public class TorvaNo : BACWebScraper
    {
        public const string CREDITCARD_BANKCODE = "ELVIBEX";

        /// <summary>
        /// Shared by all instances; each construction passes it by reference to RetrieveBPDs.
        /// </summary>
        private static BACSegments bpdTemplate = new BACSegments();
        /// <summary>
        /// Page returned by the login post, kept apart from currentDoc so CompleteLogin can still
        /// look for the pass-through link and the terms modal after later steps replace currentDoc.
        /// </summary>
        private HtmlDocument loginDoc;
        /// <summary>
        /// Parses one line of the downloaded statement CSV into named groups; built in the static
        /// constructor.
        /// </summary>
        private static readonly Regex csvLineRegex;
        /// <summary>
        /// Maps each account number built in ProcessHKVVB to its token. LoadTreasuryBalance reads
        /// it, so an account not seen there makes the lookup throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> accountTokens;
        /// <summary>
        /// Signed balance per account number, stored by ProcessHKVVB only when a balance was
        /// parsed; ExecuteDKKKU reads it for the statement's balance entry.
        /// </summary>
        private Dictionary<string, decimal?> balances;
        /// <summary>
        /// Prompt built in Login from the code label, reused when the optical step hands over to
        /// the method answer.
        /// </summary>
        private string securityCodePrompt;
        /// <summary>
        /// Matches a run of 13 digits anywhere in the card account key; only then does the account
        /// number get its prefix and go into the account segment.
        /// </summary>
        private static readonly Regex cardAccountKeyRegex;
        /// <summary>
        /// Since "." stops at a line break, only the first line of the card title is taken.
        /// </summary>
        private static readonly Regex cardTitleRegex;
        /// <summary>
        /// Takes the first "Y" followed by 15 digits from the new card key.
        /// </summary>
        private static readonly Regex newCardKeyRegex;
        /// <summary>
        /// Takes the first run of ten or more uppercase letters or digits from the account token.
        /// </summary>
        private static readonly Regex accountTokenRegex;

        public TorvaNo()
        {
            this.RetrieveBPDs(ref bpdTemplate);

            // HtmlAgilityPack's element flags are static, so these changes affect every document
            // parsed afterwards in the process. Each flag is removed before it is added, so
            // repeated construction doesn't hit the dictionary's duplicate-key exception.
            HtmlNode.ElementsFlags.Remove("head");
            HtmlNode.ElementsFlags.Add("head", HtmlElementFlag.CanOverlap);
            HtmlNode.ElementsFlags.Remove("link");

            // Turns off the Expect: 100-continue handshake for every request from this scraper, so
            // a POST body goes out right after its headers. Returning true lets the request
            // proceed.
            PreRequest += request =>
                          {
                              request.Expect100Continue = false;
                              return true;
                          };
        }


        /// <summary>
        /// Overload for callers without a title; the exception title is then empty.
        /// </summary>
        private static HtmlDocument CheckForErrors(HtmlDocument doc)
        {
            return CheckForErrors(doc, "");
        }

        /// <summary>
        /// Checks a page for the site's known error markers in a fixed order and throws a
        /// PairException for the first one found. Otherwise it returns the same document, so Load
        /// and Post calls can be wrapped inline.
        /// </summary>
        private static HtmlDocument CheckForErrors(HtmlDocument doc, string title)
        {
            HtmlNode node = null;
            if ((node = doc.DocumentNode.SelectSingleNode("//div[contains(@class,'uiAlertCurrentError')]/ul")) != null)
            {
                // Line breaks and the whitespace around them are removed rather than replaced, so
                // "Fehler\r\n  Bitte" becomes "FehlerBitte". An alert list holding only whitespace
                // does not throw and falls through to the next checks.
                string message = Tools.HtmlDecode(Regex.Replace(node.InnerText.Trim(), @"\s*\x0d?\x0a\s*", ""));
                if (message != "")
                {
                    throw new PairException(title, message);
                }
            }
            // Text mentioning "System Error" gets a fixed German title; any other text in this div
            // is thrown with an empty title, ignoring the caller's title.
            node = doc.DocumentNode.SelectSingleNode("//div[@class=\"error\"]");
            if (node != null)
            {
                if (node.InnerText.Contains("System Error"))
                {
                    throw new PairException("Systemfehler", Tools.HtmlDecode(node.InnerText.Trim()));
                }
                else
                {
                    throw new PairException("", Tools.HtmlDecode(node.InnerText.Trim()));
                }
            }
            node = doc.GetElementbyId("error");
            if (node != null)
            {
                throw new PairException(title, Tools.HtmlDecode(node.InnerText.Trim()));
            }

            HtmlNode messageNode = doc.GetElementbyId("login_message");
            node = messageNode;
            // A non-blank login message is joined to the hidden login_status value. If that input
            // is missing, text starts as null and the concatenation leaves only the message.
            if (messageNode != null && !node.InnerText.Trim().Equals(""))
            {
                HtmlNode statusNode = doc.DocumentNode.SelectSingleNode("//input[@id='login_status']");
                String text = null;
                if (statusNode != null)
                {
                    text = Tools.HtmlDecode(statusNode.GetAttributeValue("value", null).Trim());
                }
                String messageText = Tools.HtmlDecode(node.InnerText.Trim());
                text += string.IsNullOrEmpty(messageText) ? "" : messageText;
                // This record error, together with red font text on the page, is reported as a
                // system error that may delay the command, overriding the caller's title.
                if (text.Contains("Ungültiger Datensatz") && doc.DocumentNode.SelectSingleNode("//font[@color='red']") != null)
                {
                    title = "Systemfehler";
                    text = "Durch einen Systemfehler kann es sein, dass die Ausführung des Kommandos verzögert ausgeführt wird: " + text;
                }
                throw new PairException(title, text);
            }
            // A subHeader paragraph and an error paragraph carry their own text, while a caution
            // block yields a fixed internal-error message.
            node = doc.DocumentNode.SelectSingleNode("//p[@class='subHeader']");
            if (node != null)
            {
                throw new PairException(title, Tools.HtmlDecode(node.InnerText.Trim()));
            }
            node = doc.DocumentNode.SelectSingleNode("//div[@class=\"caution\"]/strong");
            if (node != null)
            {
                throw new PairException(title, "Es ist ein interner Systemfehler aufgetreten");
            }
            node = doc.DocumentNode.SelectSingleNode("//div[@class=\"error\"]/p");
            if (node != null)
            {
                throw new PairException(title, Tools.HtmlDecode(node.InnerText.Trim()));
            }
            return doc;
        }


        /// <summary>
        /// Declares the single credential the user supplies, a TAN of 5 to 20 digits; Login sends
        /// it as the value of the password field.
        /// </summary>
        public override List<ParameterInfo> Parameters
        {
            get
            {
                return new List<ParameterInfo>()
                {
                    new ParameterInfo()
                    {
                        ID = "TAN",
                        Name = "TAN",
                        Info = "Transaktionsnummer",
                        Type = ParameterType.TAN,
                        MinLength = 5,
                        MaxLength = 20,
                        Pattern = new System.Text.RegularExpressions.Regex(@"\d{5,20}"),
                        ShowCrypted = true,
                        IsPassword = false
                    }
                };
            }
        }

        /// <summary>
        /// Loads the login page, sets the form's hidden and credential fields, and posts it. An
        /// alert title in the result means a second factor is needed. In that case the method
        /// raises either the optical query (security function 902) or a security code question and
        /// returns, to be resumed through FinishTwoStepTransactionImpl. Otherwise CompleteLogin
        /// finishes at once.
        /// </summary>
        protected override void Login(BACMessage message)
        {

            currentDoc = CheckForErrors(Load("https://global.americanexpress.com/myca/acctsumm/emea/acctSumm.do?request_type=authreg_acctAuthSummary&Face=de_DE_DE&RefURL=https%3A%2F%2Fglobal.americanexpress.com%2Fmyca%2Flogon%2Femea%2Faction%2FLogon%3Frequest_type%3Dlogon%26Face%3Dde_DE_DE%26intlink%3Dde-myca-homepage-login-Attempt"));
            HtmlNode loginForm = HtmlWebScraper.SafeGetElementById(currentDoc, "login");
            // Selects the option at index 1, the second entry of the select box.
            HtmlSelectBox selectBox = new HtmlSelectBox(HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//select[@id='id21']"));
            selectBox.SelectOption(1);

            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@id='linkbox']").SetAttributeValue("value", "me_myca_logon_login_de_de");
            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@id='oldestGoToURL']").SetAttributeValue("value", "/myca/acctsumm/dompopup?request_type=authreg_acctAuthSummary&Face=de_DE_DE&intlink=de-myca-homepage-myca-logon&sorted_index=0");
            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@id='noTimeout']").SetAttributeValue("value", "false");
            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@id='DEST']").SetAttributeValue("value", "");
            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@id='REMEMBERME']").SetAttributeValue("value", "false");
            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@id='Face']").SetAttributeValue("value", "de_DE_DE");
            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@id='clientData']").SetAttributeValue("value", "");
            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@id='deviceId']").SetAttributeValue("value", "");
            HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@name='UserID']").SetAttributeValue("value", contact.UserID);
            // The password input goes through MarkTanInputField before it receives the TAN value.
            HtmlWebScraper.MarkTanInputField(HtmlWebScraper.SafeSelectSingleNode(loginForm, "//input[@name='Password']")).SetAttributeValue("value", security.getParameter("TAN"));
            HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//form[@id='forms[0]']").SetAttributeValue("value", "");
            HtmlAgilityPack.HtmlWeb.PostResponseHandler responseHandler = KeepSessionCookie; // Referenz halten wegen unten...
            // The cookie handler is attached only for the login post; the finally block detaches
            // it even when Post or CheckForErrors throws.
            try
            {
                PostResponse += responseHandler;
                loginDoc = currentDoc = CheckForErrors(Post(loginForm, "https://global.americanexpress.com/myca/logon/emea/action/Logon?request_type=logon&Face=de_DE_DE&intlink=de-myca-homepage-login-Attempt"));
            }
            finally
            {
                PostResponse -= responseHandler;
            }

            if (currentDoc.DocumentNode.SelectSingleNode("//p[@class='uiAlertTitle']") != null)
            {
                if (contact.GetActiveSecurityFunction().Id == "902")
                {
                    // Sets the optical step counter to 1 before raising the query dialog.
                    contact["Optical.StepNumber"] = "1";
                    RequestQueryMessage(message, Dialog.DialogType);
                    return;
                }
                else
                {
                    // Non-breaking spaces in the code label become ordinary spaces; the label must
                    // exist, or this throws NullReferenceException.
                    securityCodePrompt = "Es muss ein Sicherheitscode eingegeben werden. " +
                                 loginDoc.DocumentNode.SelectSingleNode("//label[@for='o-code']").InnerText.Trim()
                                       .Replace("\x00a0", " ");
                    RequestSecureAnswer(message, securityCodePrompt, "ANTWORT", "SICHERHEITSCODE");
                    return;
                }
            }

            CompleteLogin();
        }

        /// <summary>
        /// Runs after the last login step and returns normally only when login succeeded. It
        /// reloads the summary if the current page is empty and follows a pass-through link found
        /// in loginDoc. It then throws for each known blocking page: terms not yet accepted, a
        /// browser support page, a missing-code alert, or a refresh page.
        /// </summary>
        private void CompleteLogin()
        {
            if (string.IsNullOrEmpty(currentDoc.Text))
            {
                currentDoc = Load("https://global.americanexpress.com/myca/acctsumm/emea/acctSumm");
            }
            // Reads the link from the login response, not from currentDoc; the followed page
            // replaces loginDoc for the modal check below.
            HtmlNode nextLink = loginDoc.DocumentNode.SelectSingleNode("//a[contains(@id,'website_nojs_URL_nextgen_passthru')]");
            if (nextLink != null)
            {
                loginDoc = CheckForErrors(Load(nextLink));
            }

            if (loginDoc.DocumentNode.SelectSingleNode("//div[@class='uiBasicModalBlock']/div") != null)
            {
                throw new PairException("", "Es muss vor der Nutzung für dieses Konto noch der Nutzungsbedingungen zwischen Ihren und den Zugang für Dritte zugestimmt werden.");
            }
            if (currentDoc.DocumentNode.SelectSingleNode("//h1[contains(text(), 'Support request from Firefox browser')]") != null)
            {
                throw new PairException("", "Fehler beim Aufruf von 'Werte Firefox Kunde'");
            }
            if (currentDoc.DocumentNode.SelectSingleNode("//div[@class='inlineMessageBox redAlert']") != null)
            {
                throw new PairException("", "Sicherheitscode fehlt");
            }

            // Only the first meta tag is checked. A value of "refresh" is treated as failure, with
            // the login_status value as message when present and a fixed not-found text otherwise.
            HtmlNode node = currentDoc.DocumentNode.SelectSingleNode("//meta");
            if (node != null && node.GetAttributeValue("value", "") == "refresh")
            {
                node = currentDoc.DocumentNode.SelectSingleNode("//input[@id='login_status']");
                string message = "Web Site wurde nicht gefunden";
                if (node != null)
                {
                    message = Utilities.HtmlDecode(node.GetAttributeValue("value", message));
                }
                throw new PairException("", message);
            }
        }

        /// <summary>
        /// Posts the security code and throws on a caution or error block, then picks a delivery
        /// method on the next form. Security function 942 selects the saved device and asks under
        /// MCTP_ANSWER; any other function selects SMS and asks under METHODENAUSWAHL. The
        /// follow-up prompt is read from the page returned by the method post.
        /// </summary>
        private void SubmitSecurityCode(BACMessage message, BACSecureString answer)
        {
            string prompt;
            HtmlNode codeForm = HtmlWebScraper.SafeGetElementById(currentDoc, "login");
            HtmlWebScraper.SafeSelectSingleNode(codeForm, "//input[@id='o-code']").SetAttributeValue("value", answer.GetPlainString());
            currentDoc = CheckForErrors(Post(codeForm, "https://global.americanexpress.com/myca/logon/emea/action/Login"));

            // A caution block with any content ends the flow, using its text as the message.
            HtmlNode caution = currentDoc.DocumentNode.SelectSingleNode("//div[@class='caution']");
            if (caution != null)
            {
                throw new PairException("", Tools.HtmlDecode(caution.InnerText.Trim()));
            }

            HtmlNode error = currentDoc.DocumentNode.SelectSingleNode("//div[@class=\"error\"]");
            if (error != null)
            {
                throw new PairException("", Tools.HtmlDecode(error.InnerText.Trim()));
            }

            HtmlNode loginForm = HtmlWebScraper.SafeSelectSingleNode(currentDoc.DocumentNode, "//form[@id='formid']");
            HtmlRadioButtonGroup codeTypeGroup = new HtmlRadioButtonGroup(HtmlWebScraper.SafeSelectNodes(loginForm, "//input[@type='radio']"));
            if (contact.GetActiveSecurityFunction().Id == "942")
            {
                codeTypeGroup.SelectRadioButton("savedDevice");
                currentDoc = CheckForErrors(Post(loginForm, "https://global.americanexpress.com/myca/logon/emea/action/Login"));
                prompt = currentDoc.DocumentNode.SelectSingleNode("//label[@for='o-code']").InnerText.Trim() + ":";
                RequestSecureAnswer(message, prompt, "ANTWORT", "MCTP_ANSWER");
                return;
            }
            codeTypeGroup.SelectRadioButton("sms");
            currentDoc = CheckForErrors(Post(loginForm, "https://global.americanexpress.com/myca/logon/emea/action/Login"));
            var smsPrompt = currentDoc.DocumentNode.SelectSingleNode("//label[@for='o-code']").InnerText.Trim() + ":";
            RequestSecureAnswer(message, smsPrompt, "ANTWORT", "METHODENAUSWAHL");
        }

        /// <summary>
        /// Posts the saved-device answer through the MCTP form, then finishes login.
        /// </summary>
        private void SubmitMctpAnswer(BACMessage message, BACSecureString answer)
        {
            HtmlNode form = HtmlWebScraper.SafeSelectSingleNode(currentDoc.DocumentNode, "//form[@id='HOMEPAGE_MCTP']");
            HtmlWebScraper.SafeSelectSingleNode(form, "//input[@name='MCTP_ANSWER']").SetAttributeValue("value", answer.GetPlainString());
            currentDoc = CheckForErrors(Post(form, ""));
            CompleteLogin();
        }

        /// <summary>
        /// Posts the SMS code through the same MCTP form as SubmitMctpAnswer, then finishes login.
        /// </summary>
        private void SubmitMethodAnswer(BACMessage bacMessage, BACSecureString answer)
        {
            contact.GetActiveSecurityFunction();
            HtmlNode form = HtmlWebScraper.SafeSelectSingleNode(currentDoc.DocumentNode, "//form[@id='HOMEPAGE_MCTP']");
            HtmlWebScraper.SafeSelectSingleNode(form, "//input[@name='MCTP_ANSWER']").SetAttributeValue("value", answer.GetPlainString());
            currentDoc = CheckForErrors(Post(form, ""));
            CompleteLogin();
        }

        /// <summary>
        /// Routes the user's answer by the dialog type the message asked for. The optical image
        /// step submits nothing and asks the next question under METHODENAUSWAHL. Because
        /// dialogType is read once per call, a later call handles that question.
        /// </summary>
        public override BACMessage FinishTwoStepTransactionImpl(BACMessage message, BACSecureString secureAnswer)
        {
            var dialogType = GetRequestedQuestion(message);
            if (dialogType == "OPTICAL_TAN_IMAGE")
            {
                RequestSecureAnswer(message, securityCodePrompt, "ANTWORT", "METHODENAUSWAHL");
            }
            else if (dialogType == "SICHERHEITSCODE")
            {
                SubmitSecurityCode(message, secureAnswer);
            }
            else if (dialogType == "MCTP_ANSWER")
            {
                SubmitMctpAnswer(message, secureAnswer);
            }

            if (dialogType == "METHODENAUSWAHL")
            {
                SubmitMethodAnswer(message, secureAnswer);
            }

            return message;
        }

        /// <summary>
        /// Loads a fixed logoff path resolved against the last response's address, so an earlier
        /// request must have set LastResponseUri.
        /// </summary>
        protected override void Logout(object n)
        {
            Load(new Uri(LastResponseUri, "/myca/logon/emea/action/Logoff?DestPage=%252Fmyca%252Flogoff%252Femea%252Fformatt%252Flogoff%252Flogoff.aspx%253FDestPage%253Dhttps%25253A%25252F%25252Fglobal.americanexpress.com%25252Fmyca%25252Fmasthead%25252Fpublic%25252Fpage%25252Ftopnav%25253Fmethod%25253DgetEmptyTopnavPageHtml%252526Face%25253Dde_DE%252526Intlink%25253Dnull-ReturnSitemap").AbsoluteUri);
        }

        /// <summary>
        /// Compares the last five characters with the contact's stored accounts. For an input
        /// ending in "12345", it returns the first stored number that also ends in "12345"; with no
        /// match, the input comes back unchanged. Any number shorter than five characters makes
        /// Substring throw.
        /// </summary>
        private string GetFullAccountNumber(string accountNumber)
        {
            string suffix = accountNumber.Substring(accountNumber.Length - 5);
            foreach (BACAccount account in contact.Accounts)
            {
                if (account.AccountNumber.Substring(account.AccountNumber.Length - suffix.Length).Equals(suffix))
                {
                    return account.AccountNumber;
                }
            }
            return accountNumber;
        }

        /// <summary>
        /// Scans a flat array of alternating keys and values for a string equal to key and returns
        /// the element after it as an array. The first match wins. A key in the last slot makes the
        /// index lookup throw, and a missing key raises a json-parsing-error PairException.
        /// </summary>
        private JArray GetArrayAfterKey(JArray array, string key)
        {
            for (int i = 0; i < array.Count; i++)
            {
                JToken token = array[i];
                if (token.Type == JTokenType.String && key == token.Value<string>())
                {
                    return array[i + 1].Value<JArray>();
                }
            }
            throw new PairException("", "json-parsing-error", "could not find " + key + " in the JSON data");
        }

        /// <summary>
        /// Same scan as GetArrayAfterKey, but it returns any token; ProcessHKVVB needs this because
        /// the balance entry is a decoded map, not an array.
        /// </summary>
        private JToken GetTokenAfterKey(JArray array, string key)
        {
            for (int i = 0; i < array.Count; i++)
            {
                JToken token = array[i];
                if (token.Type == JTokenType.String && key == token.Value<string>())
                {
                    return array[i + 1].Value<JToken>();
                }
            }
            throw new PairException("", "json-parsing-error", "could not find " + key + " in the JSON data");
        }

        /// <remarks>
        ///  ACHTUNG: Diese Methode ist sehr Layout-spezifisch
        /// </remarks>
        protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            // Decodes the JSON in the gna-billing-data element and walks accountGroupList, Items,
            // Data, Items to reach the account keys and the balance map. For each key it adds an
            // account segment (HITAB 5) to the response, requests the balance, and keeps a balance
            // segment (HITAB 6) for ExecuteHKSAL. The site's balance is multiplied by this sign.
            int sign = -1;
            accountTokens = new Dictionary<string, string>();
            balances = new Dictionary<string, decimal?>();
            // The user parameter segment is added ahead of the per-account segments.
            transHKVVB.ResponseSegments.Add(AssembleHIUPA(contact));
            JArray accounts;
            // The greedy match runs from the first "[" to the last "]" in the element text. Every
            // "false" in that text, including any inside strings, becomes "null" before parsing.
            accounts = JArray.Parse(new Regex(@"(?<ACCOUNTS>\[[\s\S]*\])").Match(HtmlWebScraper.SafeGetElementById(currentDoc, "gna-billing-data").InnerText).Groups["ACCOUNTS"].Value.Replace("false", "null"));
            // The decoder replaces the array's elements in place, so accounts is read afterwards
            // and the return value is not needed.
            new CompactJsonDecoder().Decode(accounts);
            JArray accountData = GetArrayAfterKey(GetArrayAfterKey(GetArrayAfterKey(accounts, "accountGroupList"), "Items"), "Data");
            JArray accountKeys = GetArrayAfterKey(GetArrayAfterKey(accountData, "Items"), "accountDetail");
            JToken balanceData = GetTokenAfterKey(GetArrayAfterKey(accountData, "Items"), "balance");
            for (int index = 0; index < accountKeys.Count; index++)
            {
                string accountKey = (string)accountKeys[index];
                BACSegment upd = new BACSegment("HITAB", 5);
                // A missing property anywhere in this indexer chain makes it throw.
                string accountNumber = balanceData[accountKey]["BasicCard"]["cardAccountKey"].ToString();
                Match m = cardAccountKeyRegex.Match(accountNumber);
                if (m.Success)
                {
                    // Only a key containing 13 digits gets the "66" prefix and goes into the
                    // account segment. Otherwise the raw key is used for the balance segment and
                    // the dictionaries, and the segment's number stays unset.
                    accountNumber = "66" + accountNumber;
                    upd["2", "1"] = accountNumber;
                }
                // The same fixed values fill the second and third parts of the account field for
                // every account.
                upd["2", "2"] = "280";
                upd["2", "3"] = "00000000700";
                upd["1", 1] = "N";
                string name = balanceData[accountKey]["BasicCard"]["cardLongTitle"].ToString();
                m = cardTitleRegex.Match(name);
                if (m.Success)
                {
                    name = m.ToString().Replace("nGold", "");
                    upd["4", 1] = name;
                }
                m = newCardKeyRegex.Match(balanceData[accountKey]["BasicCard"]["newCardAcctKey"].ToString());
                if (m.Success)
                {
                    upd["5", 1] = m.ToString();
                }
                upd["7", 1] = "Elvibex-Karte";
                Utilities.AppendTransactionsToUpd(upd, new string[]
                                                           {
                                                               "CCD",
                                                               "COR"
                                                           });
                transHKVVB.ResponseSegments.Add(upd);
                BACSegment balanceSegment = new BACSegment("HITAB", 6);
                balanceSegment["2", "1"] = accountNumber;
                balanceSegment["2", "2"] = "280";
                balanceSegment["2", "3"] = "00000000700";
                balanceSegment["4", 1] = name;
                balanceSegment["7", 1] = "Elvibex-Karte";
                // A token without ten or more uppercase letters or digits throws a
                // json-parsing-error, leaving later accounts unprocessed.
                m = accountTokenRegex.Match(balanceData[accountKey]["accountToken"].ToString());
                if (m.Success)
                {
                    // The anonymous object holds this account's token so the delegate below
                    // captures it.
                    var privateproperty = new
                    {
                        accountToken = m.ToString()
                    };
                    // Dictionary.Add throws if two entries produce the same account number.
                    accountTokens.Add(accountNumber, privateproperty.accountToken);
                    // For this single request, the handler sets a referer and sends the token in
                    // the forajson header; it is detached right after Load.
                    HtmlAgilityPack.HtmlWeb.PreRequestHandler func = delegate (BACHttpWebRequest request)
                    {
                        request.SetReferer("https://functions.americanexpress.com/ReportsAndDataWeb.v1/reportsAndDataWeb/getAccountBalance");
                        request.Headers["forajson"] = privateproperty.accountToken;
                        return true;
                    };
                    PreRequest += func;
                    currentDoc = Load("https://www76.americanexpress.com/reportsandlib/data/json?method=getAccountBalanceForAccount&Face=en_US");
                    PreRequest -= func;
                    // Takes treasuryBalance from the first element and inverts its sign: 125.50
                    // becomes -125.50 and is written as "D" with amount 125.50. If parsing gives
                    // null, the comparison is false, so the mark is "C" and no amount or balance
                    // entry is stored.
                    decimal? balance = Utilities.ParseDecimal((JsonConvert.DeserializeObject(currentDoc.Text) as JToken)[0]["treasuryBalance"].ToString());
                    balance = balance * sign;
                    balanceSegment["6", "1.1"] = balance < 0 ? "D" : "C";
                    if (balance.HasValue)
                    {
                        balances.Add(accountNumber, balance);
                        balanceSegment["6", "1.2"] = Math.Abs(balance.Value);
                    }
                    // The text from field 7 and today's date complete the balance group.
                    balanceSegment["6", "1.3"] = balanceSegment["7", 1];
                    balanceSegment["6", "1.4"] = System.DateTime.Today;
                    balanceSegments.Add(balanceSegment);
                }
                else
                {
                    throw new PairException("", "json-parsing-error", "could not find an Account Link");
                }
            }
        }

        /// <summary>
        /// Loads nothing and answers from the segments ProcessHKVVB cached. It returns all of them
        /// when allAccounts is set, otherwise those whose bank code and account number match the
        /// executing account.
        /// </summary>
        protected override void ExecuteHKSAL(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool allAccounts)
        {
            foreach (BACSegment s in balanceSegments)
            {
                if (allAccounts || ((string)s["2", "3"] == executingAccount.BankCode && BACAccount.AreEqualAccountNumbers((string)s["2", "1"], executingAccount.AccountNumber)))
                {
                    transaction.ResponseSegments.Add(s);
                }
            }
        }


        /// <summary>
        /// Builds one card statement (HIKAU). It opens the account's statement page through
        /// LoadTreasuryBalance, fills the search form with card, period and limit, and posts it
        /// while a response handler parses the CSV download. The movements are then sorted,
        /// filtered to the period and written as numbered STLZ entries.
        /// </summary>
        protected override void ExecuteDKKKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate)
        {
            if (waitingForSecureAnswer)
            {
                throw new PairException("AktionAbgebrochen", "Es wird noch auf die Eingabe eines Sicherheitscodes gewartet.");
            }
            BACSegment statement = new BACSegment("HIKAU", 1);
            string purpose = "";
            // Throws KeyNotFoundException if ProcessHKVVB stored no balance for this number.
            decimal? balance = balances[executingAccount.AccountNumber];
            LoadTreasuryBalance(executingAccount);
            CheckForErrors(currentDoc);
            HtmlNode errorNode = currentDoc.DocumentNode.SelectSingleNode("//input[@id='SKCC_ERROR_MSG']");
            if (errorNode != null)
            {
                throw new PairException("AktionAbgebrochen", Utilities.HtmlDecode(errorNode.InnerText.Trim()));
            }
            HtmlNode searchForm = HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//form[@id='rule_form']");
            HtmlWebScraper.FormFields htmlFormFields = new HtmlWebScraper.UrlEncodedFormFields(currentDoc.Encoding);
            htmlFormFields["transLimit"] = "99999";
            // The card is selected by the account number's last five digits, which must equal an
            // option value of the cc_type select.
            string accno = Regex.Match(executingAccount.AccountNumber, @"(\d{5})$").Groups[0].Value;
            string cardValue = HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//select[@id='cc_type']/option[@value='" + accno + "']").GetAttributeValue("value", "value");
            // The option's name attribute becomes the field name and its value the field value; a
            // missing attribute falls back to the literal "value".
            string cardFieldName = HtmlWebScraper.SafeSelectSingleNode(currentDoc, "//select[@id='cc_type']/option[@value='" + accno + "']").GetAttributeValue("name", "value");
            htmlFormFields.Add(cardFieldName, cardValue);
            // A missing start date means 9999 days back, roughly 27 years; a missing end date
            // means now.
            if (startDate == DateTime.MinValue)
            {
                startDate = DateTime.Now.AddDays(-9999.0);
            }
            if (endDate == DateTime.MinValue)
            {
                endDate = DateTime.Now;
            }
            statement["2", 1] = executingAccount.AccountNumber;
            statement["3", 1] = contact.UserID;
            statement["4", 1] = contact.UserID;
            statement["6", "1.2"] = Math.Abs(balance.Value);
            statement["6", "1.1"] = (balance.Value < 0m) ? "D" : "C";
            statement["6", "1.3"] = purpose;
            statement["6", "1.4"] = System.DateTime.Today;
            // The period is sent in the form "dd.MM.yyyy-dd.MM.yyyy".
            string text = startDate.ToString("dd.MM.yyyy") + "-" + endDate.ToString("dd.MM.yyyy");
            htmlFormFields.Add("accPeriod", text);
            htmlFormFields["search_cc"] = "search_cc";
            var mvmntCollection = new CreditCardMovementCollection();
            // Runs on the search post's response. If the content type contains "/csv", the whole
            // body is copied to memory, written to the trace as Base64, and then read line by line
            // in the page's encoding.
            HtmlAgilityPack.HtmlWeb.PostResponseHandler responseHandler = delegate (BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder trace_buffer)
            {
                if (response.ContentType.ToLower().Contains("/csv"))
                {
                    MemoryStream memoryStream = new MemoryStream();
                    Stream responseStream = response.GetResponseStream();
                    byte[] array = new byte[4096];
                    int count;
                    while ((count = responseStream.Read(array, 0, array.Length)) > 0)
                    {
                        memoryStream.Write(array, 0, count);
                    }
                    memoryStream.Position = 0L;
                    byte[] array2 = memoryStream.ToArray();
                    CryptoTrace.AppendNameValueCrLf(trace_buffer, "ContentType", response.ContentType, false);
                    CryptoTrace.AppendNameValueCrLf(trace_buffer, "CSVBase64", Convert.ToBase64String(array2), true);
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    StreamReader streamReader = new StreamReader(memoryStream, this.currentDoc.Encoding);
                    string @string;
                    while ((@string = streamReader.ReadLine()) != null)
                    {
                        // Lines that don't fit the pattern, such as a header, are skipped, as are
                        // lines whose dates or amount fail to parse.
                        Match match2 = csvLineRegex.Match(@string);
                        if (match2.Success)
                        {
                            CreditCardMovement creditCardMovement = new CreditCardMovement();
                            // Slashes become dots before parsing, so "03/04/21" becomes
                            // "03.04.21".
                            DateTime? dateTime = Utilities.ParseDate(match2.Groups["date"].Value.Replace('/', '.'));
                            if (dateTime.HasValue)
                            {
                                creditCardMovement.Date = dateTime.Value;
                                dateTime = Utilities.ParseDate(match2.Groups["pdate"].Value.Replace('/', '.'));
                                if (dateTime.HasValue)
                                {
                                    creditCardMovement.BookingDate = dateTime.Value;
                                    creditCardMovement.IsBooked = true;
                                    decimal? num2 = Utilities.ParseDecimal(match2.Groups["amount"].Value);
                                    if (num2.HasValue)
                                    {
                                        // The sign is inverted, so an amount parsed as 12.50 is
                                        // stored as -12.50 and later written as "D".
                                        creditCardMovement.BookingAmount = decimal.Negate(num2.Value);
                                        creditCardMovement.TransactionText = new List<string>();
                                        // WrapPurpose splits the description, and each piece is
                                        // converted for HBCI; only the first four pieces reach the
                                        // statement.
                                        foreach (string item in Utilities.WrapPurpose(match2.Groups["tdesc"].Value))
                                        {
                                            creditCardMovement.TransactionText.Add(Tools.ConvertStringToHBCI(item, false));
                                        }
                                        mvmntCollection.Add(creditCardMovement);
                                    }
                                }
                            }
                        }
                    }
                    streamReader.Close();
                    memoryStream.Close();
                }
            };
            // The CSV handler is attached only for this post; the finally block detaches it even
            // when an exception is thrown.
            try
            {
                PostResponse += responseHandler;
                currentDoc = Post(htmlFormFields, searchForm);
                // If the search returns an exception form, the request fails: with a
                // too-much-information message when the text holds that phrase, otherwise with an
                // interval-too-large error.
                HtmlNode exceptionNode = currentDoc.DocumentNode.SelectSingleNode("//form[@name='search_cc_exception']");
                if (exceptionNode != null)
                {
                    if (exceptionNode.InnerText.Contains("AktuellFehlende Informationen"))
                    {
                        throw new PairException("AktionAbgebrochen", "Es sind zu viele Informationen im Antrag enthalten");
                    }
                    throw new PairException("AccountHistoryFailed", "Das Abrufintervall ist zu groß");
                }
                CheckForErrors(currentDoc);
            }
            finally
            {
                PostResponse -= responseHandler;
            }
            // List sorting is not stable, so movements with the same booking date can come out in
            // any order.
            mvmntCollection.Sort();
            // Entries are numbered STLZ1 upward, counting only movements inside the period.
            int num = 1;
            foreach (CreditCardMovement creditCardMovement in mvmntCollection)
            {
                if (creditCardMovement.BookingDate >= startDate && (endDate == DateTime.MinValue || creditCardMovement.BookingDate <= endDate))
                {
                    // Each entry carries the full account number from GetFullAccountNumber.
                    statement["STLZ" + num, "2.1"] = GetFullAccountNumber(executingAccount.AccountNumber);
                    statement["STLZ" + num, "2.2"] = creditCardMovement.BookingDate;
                    statement["STLZ" + num, "2.3"] = creditCardMovement.Date;
                    statement["STLZ" + num, "3.2"] = Math.Abs(creditCardMovement.BookingAmount);
                    statement["STLZ" + num, "3.1"] = purpose;
                    statement["STLZ" + num, "3.3"] = ((creditCardMovement.BookingAmount < 0m) ? "D" : "C");
                    if (creditCardMovement.TransactionText.Count > 0)
                    {
                        statement["STLZ" + num, "4.1"] = Utilities.HtmlDecode(creditCardMovement.TransactionText[0]);
                    }
                    else
                    {
                        statement["STLZ" + num, "4.1"] = "";
                    }
                    if (creditCardMovement.TransactionText.Count > 1)
                    {
                        statement["STLZ" + num, "4.2"] = Utilities.HtmlDecode(creditCardMovement.TransactionText[1]);
                    }
                    else
                    {
                        statement["STLZ" + num, "4.2"] = "";
                    }
                    if (creditCardMovement.TransactionText.Count > 2)
                    {
                        statement["STLZ" + num, "4.3"] = Utilities.HtmlDecode(creditCardMovement.TransactionText[2]);
                    }
                    else
                    {
                        statement["STLZ" + num, "4.3"] = "";
                    }
                    if (creditCardMovement.TransactionText.Count > 3)
                    {
                        statement["STLZ" + num, "4.4"] = Utilities.HtmlDecode(creditCardMovement.TransactionText[3].Trim());
                    }
                    else
                    {
                        statement["STLZ" + num, "4.4"] = "";
                    }
                    // Every movement parsed from the CSV has IsBooked set to true.
                    statement["STLZ" + num, "6.1"] = creditCardMovement.IsBooked;
                    num++;
                }
            }
            statement.Verify();
            transaction.ResponseSegments.Add(statement);
        }

        /// <summary>
        /// Loads the authorization JSON and takes a URL and token from the third Data entry of the
        /// second gnaAccountAuth element. It then appends that token and this account's token as
        /// query parameters. ExecuteDKKKU searches the resulting page, left in currentDoc, for its
        /// statement form.
        /// </summary>
        private void LoadTreasuryBalance(BACAccount account)
        {
            currentDoc = Load("https://functions.americanexpress.com/ReportsAndDataWeb.v1/reportsAndDataWeb/getAccountBalance");
            var gnaauthdetails = JsonConvert.DeserializeObject(currentDoc.Text) as JToken;
            var gnaauthn = (gnaauthdetails["gnaAuthz"]["gnaAccountAuth"][1]["Data"][2]["Data"]).ToString();
            var gnaauthToken = (gnaauthdetails["gnaAuthz"]["gnaAccountAuth"][1]["Data"][2]["token"]).ToString();
            string receivedAcctToken = accountTokens[account.AccountNumber];

            String gnaRequestUrl =
                gnaauthn
                + "&gnaAuthz_token="
                + gnaauthToken
                + "&account_token="
                + receivedAcctToken;
            currentDoc = Load(gnaRequestUrl);
        }

        static TorvaNo()
        {
            // Expects date, posting date, an optional letter, an amount with two decimals and a
            // trailing sign such as "1.234,56-", then three comma-separated fields. Since tdesc is
            // greedy, it takes everything up to the last two commas.
            csvLineRegex = Utilities.CreateLabeledRegex(
                @"(?<date>\d{2}/\d{2}/\d{2})\,(?<pdate>\d{2}/\d{2}/\d{2})\,[a-zA-Z]?\,(?<amount>[0-9.]+\,\d{2}[+-])\,(?<tdesc>.+)\,(?<mappedDesc>.+)\,(?<refId>.+)",
                new[]
                    {
                        "pdate", "mappedDesc", "amount", "tdesc", "date"
                    });
            cardAccountKeyRegex = new Regex(@"\d{13}");
            cardTitleRegex = new Regex(@".+");
            newCardKeyRegex = new Regex(@"Y\d{15}");
            accountTokenRegex = new Regex(@"[A-Z0-9]{10,}");
        }

        /// <summary>
        /// Gives any SESSION_ID cookie in the response an expiry of one day after today and adds it
        /// to the scraper's cookie store.
        /// </summary>
        private void KeepSessionCookie(BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder trace_buffer)
        {
            foreach (Cookie cookie in response.Cookies)
            {
                if (cookie.Name == "SESSION_ID")
                {
                    cookie.Expires = DateTime.Today.AddDays(1.0);
                    cookies.Add(cookie);
                }
            }
        }

        /// <summary>
        /// One parsed CSV line. CompareTo orders by booking date only, which is what the
        /// collection's Sort uses.
        /// </summary>
        public class CreditCardMovement : IComparable<CreditCardMovement>
        {
            public decimal BookingAmount { get; set; }

            public DateTime BookingDate { get; set; }

            public DateTime Date { get; set; }

            public List<string> TransactionText { get; set; }

            public bool IsBooked { get; set; }

            public int CompareTo(CreditCardMovement other)
            {
                return BookingDate.CompareTo(other.BookingDate);
            }
        }

        /// <summary>
        /// Thin list wrapper: movements are kept in parse order until Sort orders them in place.
        /// </summary>
        public class CreditCardMovementCollection : IEnumerable<CreditCardMovement>
        {
            private List<CreditCardMovement> movements;

            public CreditCardMovementCollection()
            {
                movements = new List<CreditCardMovement>();
            }

            public int Count
            {
                get { return movements.Count; }
            }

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

        /// <summary>
        /// Unpacks compact JSON in which maps are arrays that start with "^ ", strings may carry a
        /// "~" escape, and repeated strings are replaced by "^" cache references. The ring cache
        /// fills in decoding order, so one instance must decode a whole document from start to end.
        /// </summary>
        private class CompactJsonDecoder
        {
            /// <summary>
            /// 1936 is 44 × 44, matching the two-character base-44 indexes computed in
            /// GetCacheIndex.
            /// </summary>
            private const int CacheSize = 1936;
            private int cacheIndex;
            private string[] cache;

            public CompactJsonDecoder()
            {
                cacheIndex = 0;
                cache = new string[CacheSize];
            }

            public JToken Decode(JToken token)
            {
                return DecodeToken(token, false);
            }

            /// <summary>
            /// Arrays starting with "^ " become objects, other arrays are decoded element by
            /// element, strings go through DecodeString, and other scalars are returned unchanged.
            /// JSON objects throw NotSupportedException.
            /// </summary>
            private JToken DecodeToken(JToken token, bool asMapKey)
            {
                if (token == null)
                {
                    return null;
                }
                JTokenType type = token.Type;
                switch (type)
                {
                    case JTokenType.Array:
                        JArray array = token as JArray;
                        if (array.Count > 0 && array[0].Type == JTokenType.String && array[0].Value<string>() == "^ ")
                        {
                            return DecodeMap(array);
                        }
                        return DecodeArray(array, asMapKey);
                    case JTokenType.Object:
                        throw new NotSupportedException("JSON objects are not supported");
                }
                if (type == JTokenType.String)
                {
                    return DecodeString(token as JValue, asMapKey);
                }
                return token;
            }

            private JValue DecodeString(JValue value, bool asMapKey)
            {
                string text = value.Value<string>();
                // A cacheable string is recorded in its unescaped form, and the unescaped form is
                // returned. A reference to it is resolved later through GetCached.
                if (IsCacheable(text, asMapKey))
                {
                    string unescaped = Unescape(text);
                    AddToCache(unescaped);
                    return new JValue(unescaped);
                }
                // A string starting with "^" but not "^ " is a reference and is replaced by its
                // cached value; any other string only loses its escape prefix.
                if (IsCacheReference(text))
                {
                    return new JValue(GetCached(text));
                }
                return new JValue(Unescape(text));
            }

            private JObject DecodeMap(JArray array)
            {
                // The marker plus key-value pairs always gives an odd count, as in ["^ ","a",1]
                // with three elements, so an even count is rejected.
                if ((array.Count & 1) == 0)
                {
                    throw new ArgumentException("A map must contain an even number of keys and values");
                }
                JObject result = new JObject();
                for (int i = 1; i < array.Count; i += 2)
                {
                    if (array[i].Type != JTokenType.String)
                    {
                        throw new ArgumentException("A map key must be a string, but was " + array[i].Type + ".");
                    }
                    // Keys are decoded as map keys, so any key longer than three characters gets
                    // cached, while values are decoded normally. JObject.Add throws on a repeated
                    // key.
                    string key = DecodeString(array[i] as JValue, true).Value<string>();
                    JToken value = DecodeToken(array[i + 1], false);
                    result.Add(key, value);
                }
                return result;
            }

            /// <summary>
            /// Replaces the elements in place, passing asMapKey down, and returns the same array.
            /// </summary>
            private JArray DecodeArray(JArray array, bool asMapKey)
            {
                for (int i = 0; i < array.Count; i++)
                {
                    array[i] = DecodeToken(array[i], asMapKey);
                }
                return array;
            }

            /// <summary>
            /// "~~x", "~^x" and "~`x" drop only the tilde, giving "~x", "^x" and "`x". Any other
            /// "~" prefix drops two characters, so "~:abc" becomes "abc". A lone "~" or text
            /// without a leading tilde is unchanged.
            /// </summary>
            private string Unescape(string text)
            {
                if (text.Length > 0 && text[0] == '~' && text.Length > 1)
                {
                    if (text[1] == '~' || text[1] == '^' || text[1] == '`')
                    {
                        return text.Substring(1);
                    }
                    return text.Substring(2);
                }
                return text;
            }

            /// <summary>
            /// Only strings longer than three characters are cached: any map key, and values
            /// starting with "~:", "~$" or "~#".
            /// </summary>
            private bool IsCacheable(string text, bool asMapKey)
            {
                if (text.Length > 3)
                {
                    if (asMapKey)
                    {
                        return true;
                    }
                    if (text[0] == '~')
                    {
                        return text[1] == ':' || text[1] == '$' || text[1] == '#';
                    }
                }
                return false;
            }

            /// <summary>
            /// Once all 1936 slots are used, writing wraps to slot 0 and overwrites the oldest
            /// entry.
            /// </summary>
            private void AddToCache(string text)
            {
                if (cacheIndex == CacheSize)
                {
                    cacheIndex = 0;
                }
                cache[cacheIndex++] = text;
            }

            private string GetCached(string reference)
            {
                return cache[GetCacheIndex(reference)];
            }

            /// <summary>
            /// Each character after "^" counts as its code minus 48, the code of '0'. "^5" gives
            /// index 5, and "^12" gives 1 × 44 + 2 = 46. Characters after the third are ignored.
            /// </summary>
            private int GetCacheIndex(string reference)
            {
                if (reference.Length < 2)
                {
                    throw new ArgumentException("Invalid cache reference '" + reference + "'.");
                }
                if (reference.Length == 2)
                {
                    return reference[1] - 48;
                }
                return (reference[1] - 48) * 44 + (reference[2] - 48);
            }

            /// <summary>
            /// "^ " is the map marker, not a reference.
            /// </summary>
            private bool IsCacheReference(string text)
            {
                return text.Length >= 2 && text[0] == '^' && text[1] != ' ';
            }
        }
    }
}
