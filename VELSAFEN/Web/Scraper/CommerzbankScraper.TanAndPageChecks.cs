/*
 * Builds the second-step TAN challenge for a transaction and checks loaded bank pages for error
 * states. CreateTanSecret reads the JSON payload of the current page and picks one of three
 * challenge modes. It stores the session's process id in the shared _processId field and posts a
 * challenge request, with a mode-specific header handler attached to PreRequest only for that one
 * post. CheckDocumentErrors probes the HtmlAgilityPack document with a fixed, ordered series of
 * XPath selectors and turns the first match into a KeyValueException. ReadNodeText turns matched
 * nodes into message text, and ValidateCurrentPage applies the same checks to a page loaded from
 * currentDoc.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using VELSAFEN.Net;
using HtmlAgilityPack;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq.Expressions;
using Errors;
 
using KeyValueException = ErrorDetails.DetailedException;
namespace VELSAFEN.Web.Scraper
 
{
    public partial class CommerzbankScraper : BACWebScraper
    {

        /// <summary>
        /// Returns null when confirmationOnly is true, because that path only adds a response
        /// segment and an acknowledgement to the transaction. Otherwise it returns the contact's
        /// TAN once ConfirmTan has run on the main thread. The challenge data, its timestamp and
        /// the procedure name are filled in on secondStepTan before either path runs.
        /// </summary>
        VELSAFEN.Net.BACSecureString CreateTanSecret (BACTransaction tn, bool confirmationOnly)
        {

            BACTransaction transaction = tn;

            // secondStepTan carries a back-reference to this scraper, the order segment and fresh
            // challenge data, and its header setters become the PreRequest handlers below.
            SecondStepTan secondStepTan = new SecondStepTan();
            secondStepTan.Scraper = this;
            secondStepTan.aOrderSegment = transaction.OrderSegment;
            secondStepTan.data = new BACChallengeResponseData();

            // mode starts at the same value the second branch tests for, so a procedure value
            // matching none of the three comparisons falls back to that branch instead of failing.
            string mode = StringLookup.Lookup.GetScraperCaption(35300);
            string _2StepProcedure = "";

            // Reads a value two keys deep in the page JSON; if either key is missing, the indexer
            // or ToString gets a null and this line throws before any mode is chosen.
            _2StepProcedure = ((JsonConvert.DeserializeObject(ExtractJsonPayload()) as JToken)[StringLookup.Lookup.GetScraperCaption(35322)][StringLookup.Lookup.GetScraperCaption(35364)]).ToString();
            if (_2StepProcedure.Equals(StringLookup.Lookup.GetScraperCaption(35396)))
            {
                
                mode = StringLookup.Lookup.GetScraperCaption(34638);
            }
            else if (_2StepProcedure.Equals(StringLookup.Lookup.GetScraperCaption(35418)))
            {
                
                mode = StringLookup.Lookup.GetScraperCaption(35300);
            }
            else if (_2StepProcedure.Equals(StringLookup.Lookup.GetScraperCaption(35436)))
            {
                
                mode = StringLookup.Lookup.GetScraperCaption(35212);
            }

            if (mode == StringLookup.Lookup.GetScraperCaption(35212))
            {
                // Each branch parses the payload again on its own rather than reusing the object
                // from the procedure lookup.
                JObject cmo = JObject.Parse(ExtractJsonPayload());
                // _processId is cleared first so an id from an earlier call is never reused;
                // without a session token the request is skipped and Challenge stays null in this
                // branch.
                _processId = null;
                var sessionTokenValue = cmo.SelectToken(StringLookup.Lookup.GetScraperCaption(35450));
                if (sessionTokenValue != null)
                {
                    _processId = sessionTokenValue.ToString();
                }


                if (_processId != null)
                {
                    // The header handler is attached only around this one post and detached right
                    // after it, so later requests from the scraper go out without it.
                    HtmlWeb.PreRequestHandler mtanHandler = new HtmlWeb.PreRequestHandler(secondStepTan.SetPrimaryHeader);

                    this.PreRequest += mtanHandler;

                    // The URL is a fixed prefix, the process id and a fixed suffix, so an id "abc"
                    // yields prefix + "abc" + suffix; the other two branches build the same URL.
                    String strMTanChallengeUrl = StringLookup.Lookup.GetScraperCaption(35492) + _processId
                        + StringLookup.Lookup.GetScraperCaption(34532);

                    String strJsonSendTanChallengeInfo = PostJson(strMTanChallengeUrl, BaseUrl
                        + StringLookup.Lookup.GetScraperCaption(35524));

                    this.PreRequest -= mtanHandler;

                    // Takes the first element of an array in the response and reads one field from
                    // it; an empty array or a missing key throws here.
                    String serverToken = ((JsonConvert.DeserializeObject(strJsonSendTanChallengeInfo) as JToken)[StringLookup.Lookup.GetScraperCaption(35608)][StringLookup.Lookup.GetScraperCaption(35624)][0][StringLookup.Lookup.GetScraperCaption(35638)]).ToString();
                    // The challenge shown to the user is the server token placed between two fixed
                    // caption strings.
                    secondStepTan.data.Challenge = StringLookup.Lookup.GetScraperCaption(35652)
                        + serverToken + StringLookup.Lookup.GetScraperCaption(35734);
                }
            }
            else if (mode == StringLookup.Lookup.GetScraperCaption(35300))
            {
                JObject cpo = JObject.Parse(ExtractJsonPayload());
                _processId = null;
                var sessionTokenValue_PTAN = cpo.SelectToken(StringLookup.Lookup.GetScraperCaption(35450));
                if (sessionTokenValue_PTAN != null)
                {
                    _processId = sessionTokenValue_PTAN.ToString();
                }

                if (_processId != null)
                {
                    // Same request as the branch above but with the secondary header; the response
                    // is not read in this branch.
                    HtmlWeb.PreRequestHandler ptanHandler = new HtmlWeb.PreRequestHandler(secondStepTan.SetSecondaryHeader);

                    this.PreRequest += ptanHandler;

                    String strPTanChallengeUrl = StringLookup.Lookup.GetScraperCaption(35492) + _processId
                        + StringLookup.Lookup.GetScraperCaption(34532);

                    String strJsonGeneratePTanChallengeInfo = PostJson(strPTanChallengeUrl, BaseUrl
                        + StringLookup.Lookup.GetScraperCaption(35524));

                    this.PreRequest -= ptanHandler;
                }

                // Unlike the other two branches, the fixed challenge text is set even when no
                // process id was found.
                secondStepTan.data.Challenge = StringLookup.Lookup.GetScraperCaption(34284);
            }
            else if (mode == StringLookup.Lookup.GetScraperCaption(34638))
            {
                JObject cqo = JObject.Parse(ExtractJsonPayload());
                _processId = null;
                var sessionTokenValue_PHOTOTAN = cqo.SelectToken(StringLookup.Lookup.GetScraperCaption(35450));
                if (sessionTokenValue_PHOTOTAN != null)
                {
                    _processId = sessionTokenValue_PHOTOTAN.ToString();
                }

                if (_processId != null)
                {
                    // The photo branch attaches the tertiary header for the same request shape.
                    HtmlWeb.PreRequestHandler ptanHandler = new HtmlWeb.PreRequestHandler(secondStepTan.SetTertiaryHeader);

                    this.PreRequest += ptanHandler;

                    String strPTanChallengeUrl = StringLookup.Lookup.GetScraperCaption(35492) + _processId
                        + StringLookup.Lookup.GetScraperCaption(34532);

                    String strJsonGeneratePTanChallengeInfo = PostJson(strPTanChallengeUrl, BaseUrl
                        + StringLookup.Lookup.GetScraperCaption(35524));

                    this.PreRequest -= ptanHandler;

                    // The image arrives as a base64 string in the first array element of the
                    // response; Convert.FromBase64String below throws a FormatException if it is
                    // not valid base64.
                    String strImageData = ((JsonConvert.DeserializeObject(strJsonGeneratePTanChallengeInfo) as JToken)[StringLookup.Lookup.GetScraperCaption(35608)][StringLookup.Lookup.GetScraperCaption(35624)][0][StringLookup.Lookup.GetScraperCaption(35748)]).ToString();

                    Byte[] imgPhotoTanBytes = null;
                    imgPhotoTanBytes = Convert.FromBase64String(strImageData);

                    BACPhotoTan oPhotoTAN = new BACPhotoTan();
                    ASCIIEncoding enc = new ASCIIEncoding();

                    oPhotoTAN.PhotoData = imgPhotoTanBytes;
                    // The MIME type is the ASCII text of bytes 1 to 3 of the image; a PNG, whose
                    // bytes begin 0x89 'P' 'N' 'G', gives "PNG". An image shorter than four bytes
                    // makes GetString throw.
                    oPhotoTAN.MimeType = enc.GetString(imgPhotoTanBytes, 1, 3);
                    secondStepTan.data.PhotoTan = oPhotoTAN;

                    // Challenge and PhotoTan are set only when a process id was found; otherwise
                    // both stay unset.
                    secondStepTan.data.Challenge = StringLookup.Lookup.GetScraperCaption(34658);
                }
            }
            else
            {
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(10506), StringLookup.Lookup.GetScraperCaption(35774));
            }

            // Timestamp and procedure name are set after the branch, so every mode records them,
            // including a challenge left null.
            secondStepTan.data.ChallengeTimestamp = DateTime.Now;
            secondStepTan.twoStepProcedure = new BACTwoStepProcedure();
            secondStepTan.twoStepProcedure.Name = mode;
            BACSecureString tan = null;         // Initialisiert auf NULL, für die Erkennung aller genutzter Wege

            if (confirmationOnly)
            {
                // On the confirmation path no TAN is asked for; the challenge goes back to the
                // caller as a response segment added to the transaction.
                BACSegment responseSegment = new BACSegment(StringLookup.Lookup.GetScraperCaption(13352), 4);
                responseSegment[StringLookup.Lookup.GetScraperCaption(13366), 1] = 4;
                // Rückgabe der Informationen
                if (mode == StringLookup.Lookup.GetScraperCaption(34638))
                {
                    responseSegment[StringLookup.Lookup.GetScraperCaption(13578), 1] = StringLookup.Lookup.GetScraperCaption(35190);
                    // This needs the photo branch to have found a process id, since PhotoTan is
                    // only assigned there.
                    responseSegment[StringLookup.Lookup.GetScraperCaption(13764), 1] = secondStepTan.data.PhotoTan.GetChallengeBytes();
                }
                else if (mode == StringLookup.Lookup.GetScraperCaption(35212))
                {
                    responseSegment[StringLookup.Lookup.GetScraperCaption(13578), 1] = StringLookup.Lookup.GetScraperCaption(35224);
                }
                else
                {
                    // This else covers the fallback mode that mode was initialised to.
                    responseSegment[StringLookup.Lookup.GetScraperCaption(13578), 1] = StringLookup.Lookup.GetScraperCaption(35244);
                }
                // In the first mode the challenge is null here if no session token was present.
                responseSegment[StringLookup.Lookup.GetScraperCaption(13624), 1] = secondStepTan.data.Challenge;
                transaction.ResponseSegments.Add(responseSegment);
                transaction.Acknowledgement = Acknowledgement(StringLookup.Lookup.GetScraperCaption(12196), StringLookup.Lookup.GetScraperCaption(13686), StringLookup.Lookup.GetScraperCaption(35262));
            }
            else
            {
                // Challenge abfragen
                BACBanking.DialogDataProvider.RunInMainThread(new BACDialogDataProvider.Action(secondStepTan.ConfirmTan), null);

                // int.TryParse is the only format check: "123456" passes and "12a456" throws. A
                // leading sign or surrounding whitespace is also accepted, and a digit string
                // above 2147483647 fails like a non-number.
                int iTemp;
                if (!int.TryParse(this.contact.GetTan().GetPlainString(), out iTemp))
                {
                    throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(13798), StringLookup.Lookup.GetScraperCaption(13810));
                }

                // GetTan is called again here, so the returned object is a second result of the
                // call rather than the one just checked.
                tan = contact.GetTan();
            }

            return tan;
        }


        /// <summary>
        /// Returns "" for a null node, so callers can build messages without null checks. Otherwise
        /// it removes one caption substring from the inner text, trims, HTML-decodes, then applies
        /// the caption regex. Whitespace produced by decoded entities is therefore only affected by
        /// the regex, not by Trim.
        /// </summary>
        string ReadNodeText(HtmlNode node)
        {
            string strText;
            if (node != null)
            {
                strText = Utilities.HtmlDecode(node.InnerText.Replace(StringLookup.Lookup.GetScraperCaption(132), "").Trim());

                RegexOptions options = RegexOptions.None;
                Regex regex = new Regex(StringLookup.Lookup.GetScraperCaption(36002), options);

                strText = regex.Replace(strText, StringLookup.Lookup.GetScraperCaption(5088));
            }
            else
            {
                strText = "";
            }
            return strText;
        }

        /// <summary>
        /// Runs every check with both flags false, so the warning exemption never applies and the
        /// button checks always run.
        /// </summary>
        HtmlDocument ValidateDocument(HtmlDocument loadedHtml)
        {
            return CheckDocumentErrors(loadedHtml, false, false);
        }

        /// <summary>
        /// Checks run in a fixed order and the first match throws, so an earlier selector wins when
        /// a page matches several. The usual result is the same document unchanged. It returns null
        /// only for the exempted warning, and returns a freshly loaded, validated document when the
        /// follow-up node near the end is present.
        /// </summary>
        HtmlDocument CheckDocumentErrors(HtmlDocument loadedHtml, bool ignoreWarningCouldNotLoadAccountDetailsCreditCard, bool nonRetryable)
        {
            HtmlNode node = null;

            // Auth. Fehler
            node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(36020));
            if (node != null)
            {
                // The exception uses a fixed message; the text of the matched node is not used.
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(36108));
            }

            // Bankfehler
            node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(36290));
            if (node != null)
            {
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(36350));
            }
            
            node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(36778));
            if (node != null)
            {
                // Returns null only when the text matches and both flags are true; with just one
                // flag set the same node falls through and throws below, so callers passing both
                // flags must handle null.
                if (node.InnerText.Contains(StringLookup.Lookup.GetScraperCaption(36834)) && ignoreWarningCouldNotLoadAccountDetailsCreditCard && nonRetryable)
                {
                    return null;
                }

                string errorMessage = ReadNodeText(node);
                string strErrorCategory = StringLookup.Lookup.GetScraperCaption(8610);

                // The category comes from the first substring that matches; three of the four
                // matches map to the same category, and an unmatched message keeps the default.
                if (errorMessage.Contains(StringLookup.Lookup.GetScraperCaption(36912)))
                {
                    strErrorCategory = StringLookup.Lookup.GetScraperCaption(37014);
                }
                else if (errorMessage.Contains(StringLookup.Lookup.GetScraperCaption(37026)))
                {
                    strErrorCategory = StringLookup.Lookup.GetScraperCaption(37114);
                }
                else if (errorMessage.Contains(StringLookup.Lookup.GetScraperCaption(37126)))
                {
                    strErrorCategory = StringLookup.Lookup.GetScraperCaption(37014);
                }
                else if (errorMessage.Contains(StringLookup.Lookup.GetScraperCaption(37216)))
                {
                    strErrorCategory = StringLookup.Lookup.GetScraperCaption(37014);
                }

                throw new KeyValueException(strErrorCategory, errorMessage);
            }

            // Fehler aus Error-Page
            node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(37286));
            if (node != null)
            {
                // Here the exception message is the node's own cleaned text.
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), ReadNodeText(node));
            }

            HtmlNode htmlInnerErrorFieldNode = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(37360));
            if (htmlInnerErrorFieldNode != null)
            {
                // consoleOutput holds a fixed text unless a multiple-errors node exists, in which
                // case it becomes a prefix followed by that node's text.
                string consoleOutput = StringLookup.Lookup.GetScraperCaption(37432);
                HtmlNode multipleErrorsNode = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(37472));
                if (multipleErrorsNode != null)
                {
                    consoleOutput = StringLookup.Lookup.GetScraperCaption(37522) + ReadNodeText(multipleErrorsNode);
                }

                string errorMessage = null;
                HtmlNode errorFieldNode = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(37566));
                // A detail message is extracted only when the error field contains the marker
                // caption; without it the exception below carries consoleOutput alone.
                if (errorFieldNode != null && errorFieldNode.InnerText.Contains(StringLookup.Lookup.GetScraperCaption(37584)))
                {
                    HtmlNode errorNode = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(37610));
                    if (errorNode != null) {
                        errorMessage = ReadNodeText(errorNode);
                        // Everything from the first occurrence of the cut caption onward is
                        // dropped, so a text "X" + cut + "Y" keeps only "X" before the regex runs.
                        int index = errorMessage.IndexOf(StringLookup.Lookup.GetScraperCaption(37628));
                        if (index >= 0)
                        {
                            errorMessage = errorMessage.Substring(0, index);
                        }
                        errorMessage = Regex.Replace(errorMessage, StringLookup.Lookup.GetScraperCaption(37638), StringLookup.Lookup.GetScraperCaption(5088));
                    }
                }
                // Both paths throw with the same category; the three-argument form adds the detail
                // text behind a fixed prefix.
                if (errorMessage == null)
                {
                    throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), consoleOutput);
                }
                else
                {
                    throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), consoleOutput, StringLookup.Lookup.GetScraperCaption(37648) + errorMessage);
                }
            }
            
            // The remaining checks in this block are skipped whenever the warning flag is true,
            // regardless of nonRetryable.
            if (!ignoreWarningCouldNotLoadAccountDetailsCreditCard)
            {
                node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(37680));
                // Both probes compare trimmed inner text with the same caption but throw with
                // different messages.
                if (node != null && node.InnerText.Trim().Equals(StringLookup.Lookup.GetScraperCaption(37750)))
                {
                    throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(37770));
                }
                
                node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(37976));
                if (node != null && node.InnerText.Trim().Equals(StringLookup.Lookup.GetScraperCaption(37750)))
                {
                    throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(38022));
                }
            
                HtmlNode actionButtonCancel = null;
                HtmlNode actionButtonContinue = null;
                // If both button groups exist, the second probe overwrites the buttons found by
                // the first.
                if (loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(38182)) != null)
                {
                    actionButtonCancel = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(38300));
                    actionButtonContinue = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(38376));
                }
                if (loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(38434)) != null)
                {
                    actionButtonCancel = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(38578));
                    actionButtonContinue = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(38658));
                }
                if (actionButtonCancel != null || actionButtonContinue != null) 
                {
                    Regex regexerEventFields = new Regex(StringLookup.Lookup.GetScraperCaption(38728));
                    string continueValue = actionButtonContinue != null ? actionButtonContinue.GetAttributeValue(StringLookup.Lookup.GetScraperCaption(10), "") : "";
                    string cancelValue = actionButtonCancel != null ? actionButtonCancel.GetAttributeValue(StringLookup.Lookup.GetScraperCaption(10), "") : "";
                    // The cancel button fails on its inner HTML or its value attribute, while the
                    // continue button is judged only by its value. Cancel is tested first, so when
                    // both fail the cancel message is thrown. Buttons with empty inner HTML and
                    // empty value pass.
                    if ((actionButtonCancel != null && actionButtonCancel.InnerHtml != "" && !regexerEventFields.IsMatch(actionButtonCancel.InnerHtml))
                        || (cancelValue != "" && !regexerEventFields.IsMatch(cancelValue)))
                    {
                        throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(38856));
                    }
                    else if (continueValue != "" && !regexerEventFields.IsMatch(continueValue))
                    {
                        throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(39146));
                    }
                }
            }

            // Three more probes follow, each throwing a fixed message; the node's text is not
            // used.
            node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(39422));
            if (node != null)
            {
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(39500));
            }
            node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(39604));
            if (node != null)
            {
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(39710));
            }
            node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(39758));
            if (node != null)
            {
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(39956));
            }
            node = loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(40098));
            if (node != null)
            {
                // A node whose inner HTML starts with any of these five prefixes makes the
                // document acceptable at once, skipping the follow-up load and the final check
                // below.
                if (node.InnerHtml.StartsWith(StringLookup.Lookup.GetScraperCaption(40250)) || 
                    node.InnerHtml.StartsWith(StringLookup.Lookup.GetScraperCaption(40302)) || 
                    node.InnerHtml.StartsWith(StringLookup.Lookup.GetScraperCaption(40350)) || 
                    node.InnerHtml.StartsWith(StringLookup.Lookup.GetScraperCaption(40392)) || 
                    node.InnerHtml.StartsWith(StringLookup.Lookup.GetScraperCaption(40434)))
                {
                    return loadedHtml;
                }

                // Any other content in this node becomes the exception message.
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), ReadNodeText(node));
            }

            if (loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(40482)) != null)
            {
                // The page is followed by loading the node's target and checking the new page
                // through ValidateDocument, so the flags given to this call are not passed on to
                // that check.
                var newAction = HtmlAgilityPackExtensions.HtmlWebScraper.SafeSelectSingleNode(loadedHtml, StringLookup.Lookup.GetScraperCaption(40672));
                return ValidateDocument(Load(newAction));
            }

            if (loadedHtml.DocumentNode.SelectSingleNode(StringLookup.Lookup.GetScraperCaption(40716)) != null)
            {
                // Last check before the document is accepted as is.
                throw new KeyValueException(StringLookup.Lookup.GetScraperCaption(8610), StringLookup.Lookup.GetScraperCaption(40808));
            }


            // The same instance that was passed in is returned.
            return loadedHtml;
        }

        /// <summary>
        /// Loads the page reached from a node of currentDoc and validates it, throwing as
        /// CheckDocumentErrors does and discarding the returned document. The response-tracing
        /// handler is created once and kept in ResponseHandlerCache. It is attached only for this
        /// load, and the finally block detaches it even when validation throws.
        /// </summary>
        void ValidateCurrentPage()
        {
            HtmlWeb.PostResponseHandler handler = ResponseHandlerCache.ResponseHandler
                ?? (ResponseHandlerCache.ResponseHandler = new HtmlWeb.PostResponseHandler(ResponseHandlerCache.Instance.CopyResponseToTrace));
            this.PostResponse += handler;
            try
            {
                ValidateDocument(Load(HtmlAgilityPackExtensions.HtmlWebScraper.SafeSelectSingleNode(currentDoc, StringLookup.Lookup.GetScraperCaption(40994))));
            }
            finally
            {
                this.PostResponse -= handler;
            }
        }
    }


}
