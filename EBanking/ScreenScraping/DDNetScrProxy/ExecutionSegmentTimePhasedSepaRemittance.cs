/*
 * Builds a SEPA transfer that carries an execution date. CreateBacSegment resolves the sender
 * under //TRANSACTION/SENDER and creates an HICSES segment. It attaches a SEPA message with one
 * order filled from the receiver, amount, currency and purpose, then sets the message's execution
 * date. ProcessResultMessage hands the answer to the shared order result handling. The response
 * type is SEPA_TRANSFER, the same as for the undated transfer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Xml;



using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>
    /// SEPA transfer with an execution date; otherwise it is built the same way as the plain
    /// transfer.
    /// </summary>
    public sealed class ExecutionSegmentTimePhasedSepaRemittance : ExecutionSegmentAnySepaOrder
    {
        public ExecutionSegmentTimePhasedSepaRemittance(XmlDocument xmlRequest) : base(xmlRequest)
        {
        }

        /// <summary>
        /// The answer to the order: its status and whether a TAN was used.
        /// </summary>
        public sealed override void ProcessResultMessage(BACMessage bacMessage)
        {
            ProcessOrderResultMessage(bacMessage);
        }

        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            // Disposing true releases local resources first; the finally block disposes the base
            // even if that throws.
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
            double counterZero;
            decimal amount;
            BACSepaOrder bacsepaOrder;
            BACSegment segment;
            BACSepaMessage bacsepaMessage;
            BACAccount account;
            string currency;
            counterZero = 0.0;
            account = FindSenderBacAccount(bacContact, "//TRANSACTION/SENDER");
            // HICSES is the only segment id that differs from the undated transfer's build.
            segment = CreateEmptyBacSegment(account, "HICSES");
            // When no segment is created, no message or order is built and null is returned.
            if (segment != null)
            {
                // The message is built for this segment and sender account; exactly one order is
                // added to it.
                bacsepaMessage = CreateEmptyBacSepaMessage(segment, account);
                bacsepaOrder = bacsepaMessage.Orders.Add();
                // The receiver comes from CreateReceiverBacAccount, whereas SEPA standing orders
                // use CreateReceiverBacAccountSO.
                bacsepaOrder.ToAccount = CreateReceiverBacAccount("//TRANSACTION/RECEIVER");
                currency = "";
                // counterZero is always 0.0, so a missing amount becomes 0.
                amount = XmlDataHelper.GetNodeAmount(XmlRequest.DocumentElement, "//TRANSACTION/AMOUNT/VALUE", (decimal)counterZero, ref currency);
                bacsepaOrder.Amount = amount;
                bacsepaOrder.CurrencyCode = currency;
                bacsepaOrder.Purpose = CollectSepaPurposeText("//TRANSACTION/PURPOSE");
                // The current time is read once and used only as the fallback date.
                var today = System.DateTime.Now;
                // Without DATE_OF_EXECUTING, the current date and time is used as the execution
                // date.
                var execDate = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, "//TRANSACTION/DATE_OF_EXECUTING/DATE", today);
                // The date is set on the message, not on the order, so it applies to the whole
                // transfer.
                bacsepaMessage.ExecutionDate = execDate;
            }

            return segment;
        }
    }
}
