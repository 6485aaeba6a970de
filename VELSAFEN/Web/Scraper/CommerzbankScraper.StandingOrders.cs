/*
 * Reads, edits and creates standing orders for an account by scraping a banking web portal and
 * calling its JSON API, then turns the results into BAC segments and acknowledgements.
 * LoadStandingData loads a portal page and, through ExtractJsonPayload, pulls an embedded JSON
 * object out of it; GetPrimaryProduct picks the product whose IBAN matches the executing account.
 * ExecuteHKCDN and ExecuteHKCDE post a form to get a ProcessContextId, send the order data with a
 * bearer token, then set NextStepUrl and request a TAN. FinishTwoStepTransactionImpl sends that
 * TAN and clears NextStepUrl, so NextStepUrl and ProcessContextId are state shared between the two
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;

using VELSAFEN.Net;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

using Errors;

using KeyValueException = ErrorDetails.DetailedException;
namespace VELSAFEN.Web.Scraper
{
    public partial class CommerzbankScraper : BACWebScraper
    {
        /// <summary>
        /// Submits the TAN. When NextStepUrl is set, as the standing-order methods below leave it,
        /// the TAN goes there together with ProcessContextId; otherwise a transfer confirmation is
        /// built from _processId and posted to the submit endpoint with a bearer header. Either
        /// path clears NextStepUrl after posting, so a later call takes the other path unless
        /// NextStepUrl is set again. An empty FindError result acknowledges the first transaction;
        /// any error text is thrown, with code 9211 if it mentions "Transaktionslimit" and 9210
        /// otherwise.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] 
        public override BACMessage FinishTwoStepTransactionImpl(BACMessage message, BACSecureString sTan)
        {
            if (NextStepUrl != null)
            {
                // This path adds no Authorization header itself; it relies on the filter the
                // calling standing-order method keeps subscribed until after the TAN step.
                string postData = JsonConvert.SerializeObject(new SubmitOrderRequest() { tanValue = sTan.GetPlainString(), processContextId = ProcessContextId });
                string has = PostJson(postData, NextStepUrl);
                NextStepUrl = null;
                string has2 = FindError(has);
                if (string.IsNullOrEmpty(has2))
                {
                    message.Transactions[0].Acknowledgement = Acknowledgement("9000", "Der Auftrag wurde erfolgreich an die Bank übermittelt", "Die TAN wurde akzeptiert");
                }
                else
                {
                    string code = "9210";
                    if (has2.Contains("Transaktionslimit"))
                    {
                        code = "9211";
                    }
                    throw new KeyValueException(code, has2);
                }
            }
            else
            {
                string postData = JsonConvert.SerializeObject(new SubmitTransferOrderRequest()
                {
                    processId = _processId,
                    tan = sTan.GetPlainString(),
                    paymentAction = "confirm"
                });

                NextStepUrl = CommerzbankBaseUrl + "/api/banking-transactions-service/submit/v1";
                // Each request is given the current AccessToken as a bearer token, but only while
                // this filter is subscribed.
                HtmlWeb.PreRequestHandler filter = req => { req.Headers.Add("Authorization", $"Bearer {AccessToken}"); return true; };
                PreRequest += filter;
                string has = PostJson(postData, NextStepUrl);
                NextStepUrl = null;
                PreRequest -= filter;
                string has2 = FindError(has);
                if (string.IsNullOrEmpty(has2))
                {
                    message.Transactions[0].Acknowledgement = Acknowledgement("9000", "Der Auftrag wurde erfolgreich an die Bank übermittelt", "Die TAN wurde akzeptiert");
                }
                else
                {
                    // A read timeout reported by the server is replaced with a German message
                    // before it is thrown.
                    if (has2 == "Read timed out")
                    {
                        has2 = "Die Anfrage wurde abgebrochen";
                    }
                    string code2 = "9210";
                    if (has2.Contains("Transaktionslimit"))
                    {
                        code2 = "9211";
                    }
                    throw new KeyValueException(code2, has2);
                }
            }
            // The message-level acknowledgement depends on the evaluated status: below 3000 it
            // reports an unknown status, from 3000 to 8999 a faulty one, and 9000 or above
            // success. For example, a transaction acknowledged with 9000 above should fall into
            // the last branch.
            BACEvaluateResult bACEvaluateResult = message.Evaluate();
            if (bACEvaluateResult.GetStatusCode() < 3000)
            {
                message.Acknowledgement = Acknowledgement("0010", "Nachricht erfolgreich bearbeitet", "Der Status des Auftrages ist unbekannt");
            }
            else if (bACEvaluateResult.GetStatusCode() < 9000)
            {
                message.Acknowledgement = Acknowledgement("0010", "Nachricht erfolgreich bearbeitet", "Der Status des Auftrages ist fehlerhaft");
            }
            else
            {
                message.Acknowledgement = Acknowledgement("0010", "Nachricht erfolgreich bearbeitet", "Der Auftrag wurde erfolgreich bearbeitet");
            }
            return message;
        }

        /// <summary>
        /// Cuts the JSON argument out of the script text of currentDoc. It finds the paymentData
        /// marker, then the next quote-comma after it, and starts six characters later; it ends
        /// four characters before the next quote-paren-comma that follows. If a marker is missing,
        /// a 9210 exception is thrown.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] 
        private string ExtractJsonPayload()
        {
            int num = currentDoc.Text.IndexOf("var paymentData=JSON.parse('");
            if (num < 0)
            {
                throw new KeyValueException("9210", "JSON not found");
            }
            num = currentDoc.Text.IndexOf("',", num);
            if (num < 0)
            {
                throw new KeyValueException("9210", "JSON not found II");
            }
            num += 6;
            int num2 = currentDoc.Text.IndexOf("'),", num);
            if (num2 < 0)
            {
                throw new KeyValueException("9210", "JSON not found II");
            }
            num2 -= 4;
            return currentDoc.Text.Substring(num, num2 - num);
        }

        /// <summary>
        /// Loads the whole-payment-data page, keeps it in currentDoc, and maps its embedded JSON to
        /// StandingData. An error field that is not empty is turned into a 9210 exception. Every
        /// exception is traced and then rethrown unchanged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] 
        private StandingData LoadStandingData()
        {
            StandingData standingData = null;
            try
            {
                currentDoc = ValidateDocument(Load(BaseUrl + "loadWholePaymentData"));
                standingData = JObject.Parse(ExtractJsonPayload()).ToObject<StandingData>();
                if (standingData == null || !string.IsNullOrEmpty(standingData.error))
                {
                    throw new KeyValueException("9210", standingData.error);
                }
            }
            catch (Exception ex)
            {
                BACMonitor.Trace(BACMonitorTraceLevel.exception, "", ex);
                throw;
            }
            return standingData;
        }

        /// <summary>
        /// Walks all items and their products and returns the first product whose principal IBAN,
        /// with spaces removed, equals the account IBAN and is marked as the primary account;
        /// returns null when none matches.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] 
        private StandingOrderProduct FindPrimaryProduct(StandingData rootData, BACAccount executingAccount)
        {
            foreach (StandingItems item in rootData.result.items)
            {
                foreach (StandingOrderProduct standingOrderProduct in item.standingOrderProducts)
                {
                    if (standingOrderProduct.principalIban.Replace(" ", "") == executingAccount.IBAN && standingOrderProduct.primaryAccount)
                    {
                        return standingOrderProduct;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// When the first lookup fails, the account-specific standing-order page is loaded, and the
        /// payment data is then reloaded and searched again. The order matters because the reload
        /// must see the state after that page request. If the second search also fails, a 9210
        /// exception is thrown.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] 
        private StandingOrderProduct GetPrimaryProduct(StandingData rootData, BACAccount executingAccount)
        {
            StandingOrderProduct result;
            if ((result = FindPrimaryProduct(rootData, executingAccount)) == null)
            {
                string address = string.Format("https://disposition.commerzbank.com/disposal/portal/pbp/paymentData/getStandingOrderData/{0}", executingAccount.IBAN);
                Load(address);
                rootData = LoadStandingData();
                if ((result = FindPrimaryProduct(rootData, executingAccount)) == null)
                {
                    throw new KeyValueException("9210", "Unerwartete Antwort auf die 'Dauerauftragskonten anfordern' Nachricht");
                }
            }
            return result;
        }

        /// <summary>
        /// Lists the account's standing orders as HICDB response segments, one per order.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] 
        protected override void ExecuteHKCDB(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            StandingData standingData = LoadStandingData();
            List<StandingOrder> list = null;
            // All products are scanned without the primary-account check. If several match the
            // IBAN, the last one wins because later matches overwrite list.
            foreach (StandingItems item in standingData.result.items)
            {
                foreach (StandingOrderProduct standingOrderProduct in item.standingOrderProducts)
                {
                    if (!string.IsNullOrEmpty(standingOrderProduct.principalIban) && standingOrderProduct.principalIban.Replace(" ", "") == executingAccount.IBAN)
                    {
                        list = standingOrderProduct.standingOrders;
                    }
                }
            }
            // No matching product, or a matching product without orders, gives code 3040.
            if (list == null || list.Count == 0)
            {
                throw new KeyValueException("3040", "Account does not contain standing transfer orders.");
            }
            foreach (StandingOrder item2 in list)
            {
                BACSegment bACSegment = new BACSegment("HICDB", 1);
                bACSegment["Account", "KIK.Country"] = executingAccount.AccountNumber;
                bACSegment["Account", "number"] = executingAccount.SubAccountNumber;
                bACSegment["Account", "iban"] = executingAccount.IBAN;
                bACSegment["Account", "KIK.Country"] = "DE";
                bACSegment["Account", "KIK.Institute"] = executingAccount.BankCode;
                // Dates arrive as DD.MM.YYYY and are rearranged by position into YYYYMMDD; day
                // "05", month "03" and year "YYYY" become "YYYY0305".
                if (!string.IsNullOrEmpty(item2.nextExecutionDate))
                {
                    string text = item2.nextExecutionDate.Substring(6, 4);
                    string text2 = item2.nextExecutionDate.Substring(3, 2);
                    string text3 = item2.nextExecutionDate.Substring(0, 2);
                    bACSegment["TimeUnit", "FirstExecDay"] = text + text2 + text3;
                }
                if (!string.IsNullOrEmpty(item2.lastExecutionDate))
                {
                    string text4 = item2.lastExecutionDate.Substring(6, 4);
                    string text5 = item2.lastExecutionDate.Substring(3, 2);
                    string text6 = item2.lastExecutionDate.Substring(0, 2);
                    bACSegment["TimeUnit", "ExecDay"] = text4 + text5 + text6;
                }
                // Maps the portal's interval code to a month multiplier: 2→1, 3→2, 4→3, 5→6, 6→12.
                // Any other code, such as 1, leaves 0. ExecuteHKCDE applies the inverse mapping.
                if (!string.IsNullOrEmpty(item2.paymentInterval))
                {
                    int value = 0;
                    short num = Convert.ToInt16(item2.paymentInterval);
                    if (num == 2)
                    {
                        value = 1;
                    }
                    if (num == 3)
                    {
                        value = 2;
                    }
                    if (num == 4)
                    {
                        value = 3;
                    }
                    if (num == 5)
                    {
                        value = 6;
                    }
                    if (num == 6)
                    {
                        value = 12;
                    }
                    bACSegment["TimeUnit", "multiplikator"] = value;
                }
                // The unit is always months; timeunit carries the day of the month from
                // paymentOnDay.
                bACSegment["TimeUnit", "unit"] = "M";
                bACSegment["TimeUnit", "timeunit"] = Convert.ToInt16(item2.paymentOnDay);
                bACSegment["SepaStandingOrder", 1] = item2.orderReferenceNumber;
                // Builds a SEPA message with a single order that holds the recipient, amount,
                // currency and purpose; the IBAN has its spaces removed. Only bACSegment is added
                // to the response segments.
                BACSepaMessage bACSepaMessage = new BACSepaMessage
                {
                    Segment = bACSegment,
                    FromAccount = executingAccount
                };
                bACSepaMessage.Orders.Add();
                BACSepaOrder bACSepaOrder = bACSepaMessage.Orders[0];
                bACSepaOrder.Name = item2.recipientName;
                BACAccount bACAccount = new BACAccount();
                bACAccount.CountryCode = "DE";
                bACAccount.NameEins = item2.recipientName;
                bACAccount.IBAN = item2.recipientIban.Replace(" ", "");
                bACAccount.BIC = item2.recipientBic;
                bACSepaOrder.ToAccount = bACAccount;
                bACSepaOrder.Amount = Utilities.ParseDecimal(item2.amount).Value;
                bACSepaOrder.CurrencyCode = item2.amountCurrency;
                bACSepaOrder.Purpose = item2.reference;
                transaction.ResponseSegments.Add(bACSegment);
            }
        }

        /// <summary>
        /// Changes an existing standing order. The order is found by the reference number in field
        /// 1 of the SepaStandingOrder group of the order segment, searching only the primary
        /// product's orders. If none matches, a 9210 exception is thrown.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] 
        protected override void ExecuteHKCDN(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage)
        {
            string text = (string)transaction.OrderSegment["SepaStandingOrder", 1];
            BACSepaOrder bACSepaOrder = sepaMessage.Orders[0];
            StandingData rootData = LoadStandingData();
            StandingOrderProduct standingOrderProduct = GetPrimaryProduct(rootData, executingAccount);
            StandingOrder standingOrder = null;
            foreach (StandingOrder standingOrder2 in standingOrderProduct.standingOrders)
            {
                if (standingOrder2.orderReferenceNumber == text)
                {
                    standingOrder = standingOrder2;
                    break;
                }
            }
            if (standingOrder == null)
            {
                throw new KeyValueException("9210", "Order reference number not found");
            }
            // The edit form names the order and the product; the csrfToken value is taken from
            // PeriodSelector.
            HtmlWebScraper.FormFields form = new HtmlWebScraper.UrlEncodedFormFields(Encoding.UTF8)
            {
                ["orderReferenceNumber"] = standingOrder.orderReferenceNumber,
                ["technicalAccountNumber"] = standingOrderProduct.technicalAccountNumber,
                ["currencyCode"] = standingOrderProduct.currencyCode,
                ["branchCode"] = standingOrderProduct.branchCode,
                ["csrfToken"] = PeriodSelector
            };
            currentDoc = Post(form, "editStandingOrder");
            JObject jObject = JObject.Parse(ExtractJsonPayload());
            // The ID is reset first, so a value left from an earlier process is never sent when
            // the response has no result.processContextId.
            ProcessContextId = null;
            JToken jToken = jObject.SelectToken("result.processContextId");
            if (jToken != null)
            {
                ProcessContextId = jToken.ToString();
            }
            // The update payload takes the recipient, amount and purpose from the first SEPA order
            // and fixes the currency as EUR. lastExecutionDate is the ExecDay converted to German
            // format, or an empty string when ExecDay is absent.
            UpdateStandingData updateStandingData = new UpdateStandingData
            {
                recipientName = bACSepaOrder.ToAccount.NameEins,
                recipientIban = bACSepaOrder.ToAccount.IBAN,
                amount = Convert.ToString(bACSepaOrder.Amount),
                isoCurrencyCode = "EUR",
                remittanceInfo = bACSepaOrder.Purpose,
                lastExecutionDate = transaction.OrderSegment["TimeUnit", "ExecDay"] != null ? SepaDate.Create((string)transaction.OrderSegment["TimeUnit", "ExecDay"]).GetDateInGermanFormat() : ""
            };
            HtmlWeb.PreRequestHandler filter = delegate (BACHttpWebRequest request)
            {
                request.Headers.Add("Authorization", $"Bearer {AccessToken}");
                return true;
            };
            // The bearer filter stays subscribed through ObtainTan and FinishTwoStepTransaction,
            // so requests made in those steps also carry the token.
            PreRequest += filter;
            updateStandingData.processContextId = ProcessContextId;
            string postData = JsonConvert.SerializeObject(updateStandingData);
            string has = PostJson(postData, CommerzbankBaseUrl + "/api/banking-transactions-service/standing-orders/v1/updateStanding");
            bool flag = false;
            // For contact version "de-DE_1.0" the flag is passed to ObtainTan and the immediate
            // FinishTwoStepTransaction call is skipped.
            if (contact["Version"] == "de-DE_1.0")
            {
                flag = true;
            }
            // NextStepUrl must be set before the TAN step so FinishTwoStepTransactionImpl takes
            // the ProcessContextId path.
            NextStepUrl = CommerzbankBaseUrl + "/api/banking-transactions-service/submit/v1";
            BACSecureString sTan = ObtainTan(has, transaction, flag);
            if (!flag)
            {
                FinishTwoStepTransaction(transaction.Message, sTan);
            }
            PreRequest -= filter;
        }

        /// <summary>
        /// Creates a new standing order on the primary product of the executing account. It follows
        /// the same form, process-ID, JSON and TAN sequence as ExecuteHKCDN.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] 
        protected override void ExecuteHKCDE(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage)
        {
            StandingData rootData = LoadStandingData();
            StandingOrderProduct standingOrderProduct = GetPrimaryProduct(rootData, executingAccount);
            HtmlWebScraper.FormFields form = new HtmlWebScraper.UrlEncodedFormFields(Encoding.UTF8)
            {
                ["technicalAccountNumber"] = standingOrderProduct.technicalAccountNumber,
                ["currencyCode"] = standingOrderProduct.currencyCode,
                ["externalProductBranch"] = standingOrderProduct.branchCode,
                ["csrfToken"] = PeriodSelector
            };
            // Unlike the edit form, here the branch code is sent as externalProductBranch and the
            // URL is prefixed with BaseUrl.
            currentDoc = Post(form, BaseUrl + "createStandingOrder");
            JObject jObject = JObject.Parse(ExtractJsonPayload());
            ProcessContextId = null;
            JToken jToken = jObject.SelectToken("result.processContextId");
            if (jToken != null)
            {
                ProcessContextId = jToken.ToString();
            }
            SepaDate firstExecution = SepaDate.Create((string)transaction.OrderSegment["TimeUnit", "FirstExecDay"]);
            // Only monthly cycles are accepted; any other unit throws 9210 before any order data
            // is sent.
            if (!Convert.ToString((string)transaction.OrderSegment["TimeUnit", "unit"]).Equals("M"))
            {
                throw new KeyValueException("9210", "Bei Geschäftsvorfall 'Dauerauftrag anlegen' darf nur 'Dauerauftrag-Zeiteinheiten:M nicht aber T oder W' geschickt werden");
            }
            // FirstExecDay is required and becomes validFrom. ExecDay is optional and becomes
            // lastExecutionDate, or an empty string when absent.
            string text = Convert.ToString((int)transaction.OrderSegment["TimeUnit", "multiplikator"]);
            Convert.ToString((int)transaction.OrderSegment["TimeUnit", "timeunit"]);
            SepaDate cycleInfo = null;
            if (transaction.OrderSegment["TimeUnit", "ExecDay"] != null)
            {
                cycleInfo = SepaDate.Create((string)transaction.OrderSegment["TimeUnit", "ExecDay"]);
            }
            BACSepaOrder bACSepaOrder = sepaMessage.Orders[0];
            CreateStandingData createStandingData = new CreateStandingData();
            createStandingData.recipientName = bACSepaOrder.ToAccount.NameEins;
            createStandingData.recipientIban = bACSepaOrder.ToAccount.IBAN;
            createStandingData.amount = Convert.ToString(bACSepaOrder.Amount);
            createStandingData.isoCurrencyCode = "EUR";
            createStandingData.reference = bACSepaOrder.Purpose;
            if (cycleInfo == null)
            {
                createStandingData.lastExecutionDate = "";
            }
            else
            {
                createStandingData.lastExecutionDate = cycleInfo.GetDateInGermanFormat();
            }
            // Maps the month multiplier to the portal's interval code: 1→"2", 2→"3", 3→"4", 6→"5",
            // 12→"6". Any other value, for example 4, falls through to "1".
            string paymentInterval = (text == "1") ? "2" : ((text == "2") ? "3" : ((text == "3") ? "4" : ((text == "6") ? "5" : ((!(text == "12")) ? "1" : "6"))));
            createStandingData.paymentInterval = paymentInterval;
            createStandingData.validFrom = firstExecution.GetDateInGermanFormat();
            createStandingData.productBranch = standingOrderProduct.branchCode;
            createStandingData.technicalAccountNumber = standingOrderProduct.technicalAccountNumber;
            createStandingData.processContextId = ProcessContextId;
            string postData = JsonConvert.SerializeObject(createStandingData);
            HtmlWeb.PreRequestHandler filter = delegate (BACHttpWebRequest request)
            {
                request.Headers.Add("Authorization", $"Bearer {AccessToken}");
                return true;
            };
            // As in ExecuteHKCDN, the token filter is removed only after the TAN step has run.
            PreRequest += filter;
            string has = PostJson(postData, CommerzbankBaseUrl + "/api/banking-transactions-service/standing-orders/v1/createStanding");
            bool flag = false;
            if (contact["Version"] == "de-DE_1.0")
            {
                flag = true;
            }
            // This is set before ObtainTan so that finishing the transaction posts the TAN with
            // this process's ProcessContextId.
            NextStepUrl = CommerzbankBaseUrl + "/api/banking-transactions-service/submit/v1";
            BACSecureString sTan = ObtainTan(has, transaction, flag);
            if (!flag)
            {
                FinishTwoStepTransaction(transaction.Message, sTan);
            }
            PreRequest -= filter;
        }
    }
}
