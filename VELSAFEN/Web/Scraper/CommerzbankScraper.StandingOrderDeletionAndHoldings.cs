/*
 * Two banking orders are carried out through the bank's web interface instead of HBCI: deleting a
 * standing order (HKCDL) and reading a statement of holdings (HKWPD). To delete, the standing
 * order is looked up by its reference, a deletion form is posted, and the process context id from
 * that reply is sent in a withdrawal JSON request while a bearer-token handler is attached.
 * ObtainTan then reads the challenge and either returns a HITAN challenge (one-step) or prompts
 * for a TAN that FinishTwoStepTransaction submits. For holdings, BuildHoldingsStatement finds the
 * matching depot, loads its details page and turns each security into a SWIFT entry. The steps
 * share state on the scraper: currentDoc, ProcessContextId, NextStepUrl and the PreRequest
 * handler.
 */
using System;
using System.Text;
using VELSAFEN.Net;
using HtmlAgilityPack;
using VELSAFEN.Net.CreditTransfer;
using VELSAFEN.Net.Exceptions;
using HtmlAgilityPackExtensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using VELSAFEN.Net.Swift;
using VELSAFEN.Net.HKWPD;
using Errors;

using KeyValueException = ErrorDetails.DetailedException;
using ValidationException = Errors.ProcessingException;
namespace VELSAFEN.Web.Scraper
{
    public partial class CommerzbankScraper : BACWebScraper
    {
        #region Scraping Methods
        //Controll Here which Messages will be handled via HBCI and which are handled over
        //the WebSite via Scraper. "bpdSegment", 3 contains the Version
        protected override void ExecuteHKCDL(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage)
        {
            // The order reference from the HKCDL segment picks the standing order to delete; it is
            // compared by exact string equality with the references the bank lists below.
            String standingOrderRefNum = (String)transaction.OrderSegment["Auftragsreferenz", 1];

            BACSepaOrder sepaOrder = sepaMessage.Orders[0];
            // Standing orders are read from the bank's data and grouped by product;
            // GetPrimaryProduct picks the product for the executing account, which also supplies
            // the technical account number, currency and branch code posted below.
            StandingData standingOrderData = LoadStandingData();

            StandingOrderProduct studom = GetPrimaryProduct(standingOrderData, executingAccount);
            StandingOrder standingOrderObj = null;
            // Linear search that stops at the first match, so if several orders share the
            // reference the first one listed is deleted.
            foreach (StandingOrder standingOrder in studom.standingOrders)
            {
                if (standingOrder.orderReferenceNumber == standingOrderRefNum)
                {
                    standingOrderObj = standingOrder;
                    break;
                }
            }

            // No match, including an empty list, ends the order with a not-supported error before
            // any request reaches the bank.
            if (standingOrderObj == null)
            {
                throw new KeyValueException(MESSAGE_ACK_ORDER_NOT_SUPPORTED, MESSAGE_ERROR_STANDING_ORDER_NOT_FOUND);
            }
                            

            // The form is posted URL-encoded as UTF-8; the reply from the JSON endpoint lands in
            // currentDoc, from which ExtractJsonPayload takes the JSON text.
            HtmlWebScraper.FormFields postFields = new HtmlWebScraper.UrlEncodedFormFields(System.Text.Encoding.UTF8);
            postFields["auftragsreferenz"] = standingOrderObj.orderReferenceNumber;
            postFields["techAccountId"] = studom.technicalAccountNumber;
            postFields["auftragswaehrung"] = studom.currencyCode;
            postFields["gueltigZahlungsweg"] = studom.branchCode;
            postFields["kundenbezugsreferenz"] = PeriodSelector;
            currentDoc = this.Post(postFields, BaseUrl + "/mbp/ctrl_dauerauftrag/loescheDauerauftrag.json");
            String jsonHKCDRequest = this.ExtractJsonPayload();

            JObject json = JObject.Parse(jsonHKCDRequest);
            // Reset so that a value left over from an earlier order is not reused; if
            // result.sourceType is absent it stays null and is serialized as null into the
            // withdrawal body.
            this.ProcessContextId = null;
            JToken sourceTypeToken = json.SelectToken("result.sourceType");
            if (sourceTypeToken != null)
            {
                ProcessContextId = sourceTypeToken.ToString();
            }

            // The withdrawal request body carries only the process context id taken from the
            // deletion reply.
            String updatedSO = Newtonsoft.Json.JsonConvert.SerializeObject(new UpdateStandingData() { processContextId = ProcessContextId });

            // The handler stays attached through the withdrawal post, the ClickSafe post inside
            // ObtainTan and FinishTwoStepTransaction, so each of these requests goes through
            // AddBearerToken.
            HtmlAgilityPack.HtmlWeb.PreRequestHandler preRequestHandler = new HtmlAgilityPack.HtmlWeb.PreRequestHandler(this.AddBearerToken);
            this.PreRequest += preRequestHandler;
            String loeschungResponse = PostJson(updatedSO, BaseUrl + "/mbp/ctrl_dauerauftrag/ruecknehmen.json");

            Boolean oneStepSCORequestTransaction = false;

            // A required TAN type of "0" selects the one-step path: ObtainTan then prompts no one,
            // adds a HITAN challenge to the response and returns null.
            if (this.contact["requiredTANType"] == "0")
            {
                oneStepSCORequestTransaction = true;
            }

            // Stored on the scraper before the TAN is obtained and the order is confirmed.
            this.NextStepUrl = BaseUrl + "/mbp/ctrl_dauerauftrag/challenge.json";
            //challenge
            BACSecureString tan = this.ObtainTan(loeschungResponse, transaction, oneStepSCORequestTransaction);

            // Two Step: the order still has to be confirmed with the entered TAN
            if (!oneStepSCORequestTransaction)
            {
                // On the two-step path tan holds the value the user entered, and it is submitted
                // here together with the message to confirm the deletion.
                this.FinishTwoStepTransaction(transaction.Message, tan);
            }

            // Removes the handler added above so later requests from this scraper no longer pass
            // through AddBearerToken.
            this.PreRequest -= preRequestHandler;
        }

        //Controll Here which Messages will be handled via HBCI and which are handled over
        //the WebSite via Scraper. "bpdSegment", 3 contains the Version
        protected override void ExecuteHKWPD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {

            // Each of the three optional HKWPD fields is rejected when present, so only a request
            // that leaves all of them empty is served.
            BACSegment hkWPDSegment = transaction.OrderSegment;

            if (hkWPDSegment["DepotNummer", 1] != null)
                throw new KeyValueException(MESSAGE_ACK_ORDER_NOT_SUPPORTED, "Passing a speicifc depot 'DepotNummer' is not currently supported by this bank");

            if (hkWPDSegment["MerkmalNurGiroDepotsAnzeigen", 1] != null)
                throw new KeyValueException(MESSAGE_ACK_ORDER_NOT_SUPPORTED, "Passing already display rights 'MerkmalNurGiroDepotsAnzeigen' is not currently supported by this bank");

            if (hkWPDSegment["MerkmalAktuellerKassenkurs", 1] != null)
                throw new KeyValueException(MESSAGE_ACK_ORDER_NOT_SUPPORTED, "Passing 'MerkmalAktuellerKassenkurs' is not currently supported by this bank");

            // The response segment takes the BPD segment's version; version 4 yields an MT537
            // statement and every other version MT536.
            BACSegment responseSegment = new BACSegment("HIWPD", bpdSegment.Version);
            BACSwiftStatementOfHoldings.SwiftTypes swiftType = bpdSegment.Version == 4 ? BACSwiftStatementOfHoldings.SwiftTypes.MT537 : BACSwiftStatementOfHoldings.SwiftTypes.MT536;

            //open sor page
            currentDoc = ValidateDocument(Load(BaseUrl + "/mbp/ctrl_sor/datenholen.json"));


            // BuildHoldingsStatement reads the depot list from currentDoc, loaded just above, not
            // from its depotDocument argument, and replaces currentDoc with the depot details
            // page.
            BACSwiftStatementOfHoldings standingOrderMsg = BuildHoldingsStatement(currentDoc, executingAccount, swiftType);
            
            // The statement object is stored as the SWIFT message field, and the segment is added
            // to the response even when the statement has no entries.
            responseSegment["SWIFTNachricht", 1] = standingOrderMsg;
            transaction.ResponseSegments.Add(responseSegment);

            // Both branches answer 3040; an empty statement adds a second detail saying the report
            // is empty with no error reason, otherwise only the first detail is sent.
            if (standingOrderMsg.StatementOfHoldingsEntries.Count == 0)
            {
                transaction.Acknowledgement = Acknowledgement("3040", new string[,] { { "IK_03011000_NO_RESULTS", "Auftrag wurde ausgewertet, aber nicht alle gewünschten Informationen sind verfügbar" }, { "IK_03011001_NO_RESULTS_REASON", "Es ist im angeforderten Zeitraum kein HBCI-Report verfügbar (Report ist wirklich leer und es gibt keinen Fehlergrund)." } });
                return;
            }
            else
            {
                transaction.Acknowledgement = Acknowledgement("3040", "IK_03011000_NO_RESULTS", "Auftrag wurde ausgewertet, aber nicht alle gewünschten Informationen sind verfügbar");
            }
        }
        #endregion


        #region Helper Methods
        // Create a BACSwiftStatementOfHoldings (MT536, MT537) message which contains all the securities of a Custody Account (Depot)
        private BACSwiftStatementOfHoldings BuildHoldingsStatement(HtmlDocument depotDocument, BACAccount account, BACSwiftStatementOfHoldings.SwiftTypes swiftType)
        {
            // The whole holding is sent as a single page, "1/1"; StatementPeriod starts at the
            // current time and is moved forward only by a later price date found below.
            BACSwiftStatementOfHoldings statementOfHoldings = new BACSwiftStatementOfHoldings(swiftType);
            statementOfHoldings.PageNumber = "1/1";
            statementOfHoldings.StatementPeriod = DateTime.Now;

            // Safekeeping Account  (95P?)
            statementOfHoldings.SafekeepingAccount = account.BankCode + "/" + account.AccountNumber;


            // Each depot on the overview page is an article; its depotnummer text is trimmed and
            // every "DE" removed before comparing with the account number, so "DE123" matches
            // account "123".
            HtmlNodeCollection depots = currentDoc.SafeSelectNodes("//article[@data-component=\"umsatz-list\"]");
            String depotDetailsPath = "";
            foreach (HtmlNode node in depots)
            {
                if (node.SafeSelectSingleNode(".").SafeSelectSingleNode(".//li[@class=\"depotnummer\"]").InnerText.Trim().Trim().Replace("DE", "").Equals(account.AccountNumber))
                {
                    // The plugin's data-baseurl attribute holds the query string for the details
                    // request; if no depot matches, the path stays empty and the details URL is
                    // loaded with an empty query.
                    depotDetailsPath = node.SelectSingleNode(".//div[@class=\"plugin\"]").GetAttributeValue("data-baseurl", "");
                    break;
                }
            }
            depotDetailsPath = BaseUrl + "/mbp/ctrl_depot/datenHoleToDepotumsatz.json?" + depotDetailsPath;
            currentDoc = ValidateDocument(Load(depotDetailsPath));

            // An error message page yields an empty statement with no final value and no entries,
            // which ExecuteHKWPD reports as having no results.
            HtmlNode code = currentDoc.DocumentNode.SelectSingleNode("//div[@id=\"messagepage\"]");
            if (code != null && code.InnerText.Contains("Bei Aufruf dieser Seite ist ein Fehler aufgetreten./a>."))
            {
                return statementOfHoldings;
            }

            // A span in this paragraph marks a depot without holdings and ends the order with a
            // not-supported error.
            code = currentDoc.DocumentNode.SelectSingleNode("//p[@class=\"form-rehder text endline\"]/span");
            if (code != null)
            {
                throw new KeyValueException(MESSAGE_ACK_ORDER_NOT_SUPPORTED, "No Statement Of Holdings found");
            }

            //Overall Total
            String currency = "";

            // ParseDecimal returns the number and writes the remaining unit or currency text into
            // its ref argument; that currency becomes the currency of the statement's final value.
            decimal? totalValue = Utilities.ParseDecimal((HtmlWebScraper.SafeGetElementById(currentDoc, "currentDepotValue").InnerText), ref currency);
            if (!totalValue.HasValue)
            {
                throw new ValidationException("Failed to parse total depot value");
            }
            statementOfHoldings.SetFinalValue(currency, totalValue.Value);


            // Each article with the common-umsatz class is one security and becomes one entry.
            foreach (var item in currentDoc.SafeSelectNodes("//article[contains(@class,'common-umsatz')]"))
            {
                BACSwiftStatementOfHoldingsEntry statementOfHoldingsEntry = new BACSwiftStatementOfHoldingsEntry(statementOfHoldings);
                statementOfHoldingsEntry.IdentificationOfSecurities = item.SafeSelectSingleNode(".//li[@class=\"umsatz-komment\"]").InnerText.Trim();
                statementOfHoldingsEntry.ISIN = item.SafeSelectSingleNode(".//span[@class=\"ISIN\"]").InnerText.Trim();

                //Parse Security Quantity
                String unit = "";
                // An entry whose quantity cannot be parsed is skipped entirely and never added; a
                // "Stk" unit is written as "STK" before being stored.
                decimal? securitiesQuantity = Utilities.ParseDecimal((item.SafeSelectSingleNode(".//li[@class=\"umsatz-stueck\"]").InnerText), ref unit);
                if (securitiesQuantity.HasValue)
                {
                    if (unit == "Stk")
                    {
                        unit = "STK";
                    }
                    statementOfHoldingsEntry.SetValue(unit, securitiesQuantity.Value);

                    // The same quantity text is parsed again; this value becomes both the entry's
                    // quantity and the balance of its single subentry.
                    securitiesQuantity = Utilities.ParseDecimal((item.SafeSelectSingleNode(".//li[@class=\"umsatz-stueck\"]").InnerText), ref unit);
                    if (!securitiesQuantity.HasValue)
                    {
                        throw new ValidationException("Failed to parse securities quantity");
                    }
                    statementOfHoldingsEntry.SecuritiesQuantity = securitiesQuantity.Value;

                    BACSwiftStatementOfHoldingsSubentry subentry = new BACSwiftStatementOfHoldingsSubentry();
                    // Every entry added to the statement has exactly one subentry, whose balance
                    // is the parsed quantity.
                    subentry.SetBalance("1", "BLOK", "2", securitiesQuantity.Value);

                    statementOfHoldingsEntry.AddSubentry(subentry);


                    //Parse Security Price Per Unit
                    String currencyCode = "";
                    // The price's currency text comes back through the ref argument; "Stk" is
                    // upper-cased the same way as the quantity unit.
                    decimal? pricePerUnit = Utilities.ParseDecimal((item.SafeSelectSingleNode(".//li[@class=\"umsatz-kurs\"]").InnerText), ref currencyCode);
                    if (currencyCode == "Stk")
                    {
                        currencyCode = "STK";
                    }
                    // Price fields are set only when a price was parsed; otherwise the entry keeps
                    // its price fields unset.
                    if (pricePerUnit.HasValue)
                    {
                        statementOfHoldingsEntry.PricePerUnitQualifier = ":3!n";
                        statementOfHoldingsEntry.PricePerUnitAmount = pricePerUnit.Value;
                        statementOfHoldingsEntry.PricePerUnitCurrencyCode = currencyCode;
                    }


                    //Parse Security Price Date
                    DateTime date;
                    // The element right after the ISIN span holds the price date, parsed with the
                    // scraper's culture; a date later than the current StatementPeriod, e.g. one
                    // dated after DateTime.Now, moves the period to that date.
                    if (DateTime.TryParse(item.SafeSelectSingleNode(".//span[@class=\"ISIN\"]/following-sibling::*").InnerText, HtmlWebScraper.culture, System.Globalization.DateTimeStyles.None, out date))
                    {
                        statementOfHoldingsEntry.DateOfPrice = date;

                        if (date > statementOfHoldings.StatementPeriod)
                        {
                            statementOfHoldings.StatementPeriod = date;
                        }
                    }

                    //Parse Security Cost Price
                    HtmlNode safe = item.SelectSingleNode(".//li[@class=\"einstandwert\"]");
                    // The cost price is optional: a missing einstandwert item or an unparsable
                    // value leaves both cost fields unset.
                    if (safe != null)
                    {
                        String codeValue = "";
                        decimal? carryo = Utilities.ParseDecimal(safe.InnerText, ref codeValue);
                        if (carryo.HasValue)
                        {
                            statementOfHoldingsEntry.CostPriceValue = carryo.Value;
                            statementOfHoldingsEntry.CostPriceCurrency = codeValue;
                        }
                    }

                    // Only entries whose quantity parsed reach the statement, so its entry count
                    // can be smaller than the number of articles.
                    statementOfHoldings.StatementOfHoldingsEntries.Add(statementOfHoldingsEntry);
                }
            }


            return statementOfHoldings;
        }

        /// <summary>
        /// Reads result.error from the ClickSafe reply; redirectUrl is preferred and
        /// twoStepRedirectUrl is used when it is missing or empty; null when there is no error
        /// object or it has no values.
        /// </summary>
        private String GetHKCDLClicksafeTanRedirectLink(String jsonResponse)
        {
            JToken errorToken = JObject.Parse(jsonResponse).SelectToken("result.error");
            String redirectUrl = null;
            if (errorToken != null && errorToken.HasValues)
            {
                if (errorToken["redirectUrl"] != null)
                {
                    redirectUrl = errorToken["redirectUrl"].ToString();
                }
                if (String.IsNullOrEmpty(redirectUrl))
                {
                    if (errorToken["twoStepRedirectUrl"] != null)
                        redirectUrl = errorToken["twoStepRedirectUrl"].ToString();
                }
            }
            return redirectUrl;
        }

        private BACSecureString ObtainTan(String JSON, BACTransaction transaction, Boolean oneStepSCORequestTransaction)
        {
            // Collects the challenge text, and for photoTAN the picture, for the one-step segment
            // or the user prompt.
            var data = new BACChallengeResponseData();
            data.ChallengeTimestamp = DateTime.Now;
            String tan_type_abbreviation = null;

            // The challenge reply is mapped onto ChallengeRequest; an error object ends the order
            // with the bank's message.
            var jClass = JObject.Parse(JSON).ToObject<VELSAFEN.Web.Scraper.ChallengeRequest>();

            // An error occured
            if (jClass.error != null)
            {
                throw new KeyValueException(MESSAGE_ACK_ORDER_NOT_SUPPORTED, jClass.error.message);
            }

            // A non-empty metaData replaces ProcessContextId, so the ClickSafe request below sends
            // that value as sourceType.
            if (!String.IsNullOrEmpty(jClass.result.metaData) )
            {
                this.ProcessContextId = jClass.result.metaData;
            }

            // Every item that has a selected TAN method is handled; if several carry a photoTAN,
            // the last picture overwrites the earlier ones.
            foreach (var item in jClass.result.items)
            {
                if (!String.IsNullOrEmpty(item.selectedTanMethod))
                {
                    // ClickSafe
                    if (item.selectedTanMethod == "HHD_USB")
                    {
                        data.Challenge = "ClickSafe or Transfer Box";
                        // Body built by concatenation, e.g. a context id abc gives
                        // {"sourceType":"abc"}.
                        string sJSON = @"{""sourceType"":""" + ProcessContextId + @"""}";
                        String clickSafeResponse = PostJson(sJSON, BaseUrl + "/mbp/ctrl_general/click_safe.json");

                        // Get the redirect link
                        string redirectLink = this.GetHKCDLClicksafeTanRedirectLink(clickSafeResponse);
                        // Any non-empty redirect link is raised as the error text, so ClickSafe
                        // only continues when no link is returned; it leaves the abbreviation
                        // null.
                        if (!String.IsNullOrEmpty(redirectLink))
                            throw new KeyValueException(MESSAGE_ACK_ORDER_NOT_SUPPORTED, redirectLink);
                    }
                    // Photo-TAN
                    else if (item.selectedTanMethod == "PTAN")
                    {
                        if (!String.IsNullOrEmpty(item.errorMessage))
                            throw new KeyValueException(MESSAGE_ACK_ORDER_NOT_SUPPORTED, item.errorMessage);

                        tan_type_abbreviation = "M";
                        var photoTan = new BACPhotoTan();
                        // The picture arrives as Base64; Convert.FromBase64String throws a
                        // FormatException on invalid input.
                        photoTan.PhotoData = Convert.FromBase64String(item.photoTanData.picture);
                        data.PhotoTan = photoTan;
                        data.Challenge = "Photo TAN";
                    }
                }
            }

            // TwoStepProcedure Information
            var twoStepProcedure = new BACTwoStepProcedure();
            // The name is "M" after a photoTAN item and null in every other case.
            twoStepProcedure.Name = tan_type_abbreviation;


            // Finish Challenge - Process challenge request and return Secure TAN string
            BACSecureString secureTan = null;
            // One-step: no TAN is read; a version 4 HITAN segment describing the challenge is
            // returned to the caller and the method returns null.
            if (oneStepSCORequestTransaction)
            {
                var responseSegment = new BACSegment("HITAN", 4);
                responseSegment["Segmentkopf", 1] = 4;

                // The response data contains information about the TAN 
                if (tan_type_abbreviation == "M")
                {
                    // For photoTAN the challenge bytes of the picture are embedded so the client
                    // can show the image.
                    responseSegment["TAN-Challenge", 1] = "ChallengeWithEmbeddedData";
                    responseSegment["TAN-Aufbereiter", 1] = data.PhotoTan.GetChallengeBytes(); ;
                }
                else if (tan_type_abbreviation == "X")
                {
                    responseSegment["TAN-Challenge", 1] = "ChallengeWithEmbeddedDataAndAdditionalToken";
                }
                else
                {
                    // Used when no photoTAN was selected, including ClickSafe and replies without
                    // a selected method.
                    responseSegment["TAN-Challenge", 1] = "Challenge";
                }

                responseSegment["Einzelfall-Challenge-Text", 1] = data.Challenge;

                transaction.ResponseSegments.Add(responseSegment);
                // Acknowledgement 3040 tells the client that the transaction must be sent again
                // with a TAN.
                transaction.Acknowledgement = Acknowledgement("3040", "Transaktion erfordert TAN", "Transaktion muss mit TAN aufgerufen werden.");
            }
            else
            {
                // Ask User for TAN via GUI Dialog (prompts the user to enter their TAN)
                BACBanking.DialogDataProvider.RunInMainThread(delegate () { PromptUserForPhotoTan(data); });

                // Parse any value that was entered as TAN, we will use this as the secure TAN to authenticate the complete transaction (standing order)
                int parsedTan;
                // The entered TAN must parse as a 32-bit integer: "123456" passes, while "12a456",
                // an empty entry or a value beyond Int32 range fails with 3956; the secure TAN is
                // then read again from the contact and returned.
                if (!Int32.TryParse(this.contact.GetTan().GetPlainString(), out parsedTan))
                {
                    throw new KeyValueException("3956", "No valid TAN");
                }
                secureTan = contact.GetTan();
            }
            return secureTan;
        }
        #endregion
    }
}
