/*
 * Requests the list of SEPA standing orders for one account and turns each HICDB answer segment
 * into a STANDING_ORDER item. CreateBacSegment sends an HICDBS segment with only the ordering
 * account. ProcessResultMessage wraps each answer segment in a BACSepaMessage and reads its sender
 * and orders through it. It then writes the bank id, amount, purpose, accounts, execution dates
 * and period, and finally the status. SetExecutionDate and SetAccountInfo are the shared writers
 * for dates and account blocks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Xml;



using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>
    /// Builds the SEPA standing-order list request and writes account data back into response XML.
    /// </summary>
    public sealed class ExecutionSegmentSepaStandingOrderList : ExecutionSegmentAnySepaOrder
    {
        public ExecutionSegmentSepaStandingOrderList(XmlDocument xmlRequest) : base(xmlRequest)
        {
        }

        private void ReleaseResources()
        {
        }

        public sealed override string GetResponseTypeAttr()
        {
            return "STANDING_ORDERS";
        }

        public sealed override BACSegment CreateBacSegment(BACContact bacContact)
        {
            // As with the domestic list, the account is found under //TRANSACTION.
            var account = FindSenderBacAccount(bacContact, "//TRANSACTION");
            // The list request carries no order data, only the ordering account.
            var segment = CreateEmptyBacSegment(account, "HICDBS");
            if ((segment) != null)
            {
                segment.InsertOrderingAccount(account);
            }

            return segment;
        }

        /// <summary>
        /// Writes one STANDING_ORDER per standing order of the answer (HICDB: bank id, the SEPA order with sender,
        /// receiver, amount and purpose, execution dates and period) and the status.
        /// </summary>
        public sealed override void ProcessResultMessage(BACMessage bacMessage)
        {
            XmlResult.LoadXml(DDNetProxyTemplates.sRESPONSE_STANDINGORDER_DATA);
            XmlElement xmlList = (XmlElement)XmlResult.DocumentElement.SelectSingleNode("STANDING_ORDERS");
            foreach (BACSegment segment in FindResponseSegments(bacMessage, "HICDB"))
            {
                // The answer segment is attached to a new BACSepaMessage, whose FromAccount and
                // Orders are then read for sender and receiver data.
                var bacSepaMessage = new BACSepaMessage();
                bacSepaMessage.Segment = segment;
                XmlElement xmlItem = XmlDataHelper.CreateElementFromTemplate(xmlList, DDNetProxyTemplates.sSTANDINGORDER_DATA_ITEM);
                XmlDataHelper.SetNodeText(xmlItem, "SO_BANK_ID", System.Convert.ToString(segment["SepaStandingOrder", 1]));
                // The transaction key is the same fixed value for every SEPA item, not one read
                // from the answer.
                XmlDataHelper.SetNodeText(xmlItem, "TRANSACTION_KEY", "1052");
                // Without a sender, the template's SENDER block is left unchanged.
                if (bacSepaMessage.FromAccount != null)
                {
                    SetAccountInfo(xmlItem.SelectSingleNode("SENDER"), bacSepaMessage.FromAccount);
                }
                // Every order writes into the same AMOUNT, PURPOSE and RECEIVER nodes of one item.
                foreach (BACSepaOrder order in bacSepaMessage.Orders)
                {
                    // A missing currency code falls back to "EUR".
                    XmlDataHelper.SetNodeAmount(xmlItem, "AMOUNT/VALUE", order.Amount, order.CurrencyCode ?? "EUR");
                    XmlDataHelper.CreatePurposeTextElement((XmlElement)xmlItem.SelectSingleNode("PURPOSE"), order.Purpose, 27);
                    SetAccountInfo(xmlItem.SelectSingleNode("RECEIVER"), order.ToAccount);
                }
                // FirstExecDay and ExecDay go through SetExecutionDate, so either a DateTime or
                // yyyyMMdd text is accepted.
                SetExecutionDate(xmlItem, "FIRST_EXECUTION/DATE", segment["TimeUnit", "FirstExecDay"]);
                SetExecutionDate(xmlItem, "LAST_EXECUTION/DATE", segment["TimeUnit", "ExecDay"]);
                // multiplikator, unit and timeunit map to the PERIODE text, DISPOSITION and
                // POINTOFTIME, the places the SEPA standing-order request reads them from.
                XmlDataHelper.SetNodeText(xmlItem, "PERIODE", System.Convert.ToString(segment["TimeUnit", "multiplikator"]));
                XmlDataHelper.SetNodeText(xmlItem, "PERIODE/@DISPOSITION", System.Convert.ToString(segment["TimeUnit", "unit"]));
                XmlDataHelper.SetNodeText(xmlItem, "PERIODE/@POINTOFTIME", System.Convert.ToString(segment["TimeUnit", "timeunit"]));
            }
            AppendResultStatus(bacMessage);
        }

        /// <summary>
        /// A date of the answer, as date or as text yyyyMMdd; none leaves the template's date.
        /// </summary>
        private static void SetExecutionDate(XmlNode xmlNode, string sXPath, object value)
        {
            System.DateTime date;
            // A null value becomes an empty string in Convert.ToString, fails TryParseExact and
            // leaves the node untouched.
            if (value is System.DateTime)
            {
                XmlDataHelper.SetNodeDate(xmlNode, sXPath, (System.DateTime)value);
            }
            else if (System.DateTime.TryParseExact(System.Convert.ToString(value), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
            {
                XmlDataHelper.SetNodeDate(xmlNode, sXPath, date);
            }
        }

        /// <summary>
        /// NameEins is written both as ACCOUNTHOLDER and as ADDRESS/NAME, so both request layouts
        /// can read it back.
        /// </summary>
        public void SetAccountInfo(XmlNode xmlNode, BACAccount account)
        {
            // The account is read directly, so callers pass a non-null one; the sender path checks
            // FromAccount before calling.
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/FI", account.BankCode);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/ACCOUNTHOLDER", account.NameEins);
            XmlDataHelper.SetNodeText(xmlNode, "ADDRESS/NAME", account.NameEins);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/ACCOUNTID", account.AccountNumber);
            // The account currency goes into the CURRENCY attribute of ACCOUNTID, not into its own
            // element.
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/ACCOUNTID/@CURRENCY", account.Currency);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/IBAN", account.IBAN);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/BIC", account.BIC);
        }

        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            // Local cleanup runs before base disposal, and the finally block keeps base disposal
            // even if that cleanup throws.
            if (t)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
