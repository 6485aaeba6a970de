/*
 * Builds a SEPA transfer. The sender account is found under //TRANSACTION/SENDER, and an "HICCSS"
 * segment is created for it. One SEPA order then gets the receiver, amount, currency and purpose
 * from the request. The response type is "SEPA_TRANSFER".
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Xml;



using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    public sealed class ExecutionSegmentSepaRemittance : ExecutionSegmentAnySepaOrder
    {
        public ExecutionSegmentSepaRemittance(XmlDocument xmlRequest) : base(xmlRequest)
        {
        }

        /// <summary>
        /// The answer to the order: its status and whether a TAN was used.
        /// </summary>
        public sealed override void ProcessResultMessage(BACMessage bacMessage)
        {
            ProcessOrderResultMessage(bacMessage);
        }

        /// <summary>
        /// The finally block still runs base.Dispose(true) if ReleaseResources throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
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

        private void ReleaseResources()
        {
        }

        public sealed override string GetResponseTypeAttr()
        {
            return "SEPA_TRANSFER";
        }

        public sealed override BACSegment CreateBacSegment(BACContact bacContact)
        {
            double num;
            decimal amount;
            BACSegment segment;
            BACAccount account;
            string currency;
            num = 0.0;
            account = FindSenderBacAccount(bacContact, "//TRANSACTION/SENDER");
            segment = CreateEmptyBacSegment(account, "HICCSS");
            if (segment != null)
            {
                // CreateEmptyBacSepaMessage ties the message to the segment and the sender; only
                // its new order is kept in a local and filled.
                var order = CreateEmptyBacSepaMessage(segment, account).Orders.Add();
                order.ToAccount = CreateReceiverBacAccount("//TRANSACTION/RECEIVER");
                currency = "";
                // num is 0.0, so the fallback amount is 0m; currency is filled by reference
                // together with the amount.
                amount = XmlDataHelper.GetNodeAmount(XmlRequest.DocumentElement, "//TRANSACTION/AMOUNT/VALUE", (decimal)num, ref currency);
                order.Amount = amount;
                order.CurrencyCode = currency;
                // The purpose is the joined text capped at 140 characters, or "---" if all four
                // lines are empty.
                order.Purpose = CollectSepaPurposeText("//TRANSACTION/PURPOSE");
            }

            return segment;
        }
    }
}
