/*
 * Requests the statement of a credit card. A "DIKKUS" segment is built for the sender account
 * found under //TRANSACTION, carrying the account number as the card number and a date range. The
 * answer is produced by the account turnover logic and copied into XmlResult, with the response
 * type "TRANSACTION_LIST".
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
    public sealed class ExecutionSegmentTurnoverCreditCard : ExecutionSegment
    {
        public ExecutionSegmentTurnoverCreditCard(XmlDocument xmlRequest) : base(xmlRequest)
        {
        }

        private void ReleaseResources()
        {
        }

        public sealed override string GetResponseTypeAttr()
        {
            return "TRANSACTION_LIST";
        }

        public sealed override BACSegment CreateBacSegment(BACContact bacContact)
        {
            var account = FindSenderBacAccount(bacContact, "//TRANSACTION");
            var segment = CreateEmptyBacSegment(account, "DIKKUS");
            if ((segment) != null)
            {
                segment.InsertOrderingAccount(account);
                segment["Kreditkartennummer1", "1"] = account.AccountNumber;
                // new DateTime(0L) is the zero-tick date, equal to DateTime.MinValue. It is the
                // fallback start date and is written as it is, while the end date is written only
                // when it differs from it.
                var counterZero = new DateTime(0L);
                var from = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, "//TRANSACTION/FROM/DATE", counterZero);
                segment["DatumVon1", "1"] = from;
                var counterZero_1 = new DateTime(0L);
                var to = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, "//TRANSACTION/TO/DATE", counterZero_1);
                var counterZero_2 = new DateTime(0L);
                if ((to) != counterZero_2)
                {
                    segment["DatumBis1", "1"] = to;
                }
            }

            return segment;
        }

        /// <summary>
        /// Writes the card's statement as the turnover of an account, unbooked entries included.
        /// </summary>
        public sealed override void ProcessResultMessage(BACMessage bacMessage)
        {
            // A temporary ExecutionSegmentTurnover works on the same request. Its result is copied
            // through OuterXml before the using block disposes it, so XmlResult becomes a separate
            // document that does not depend on the disposed object.
            using (ExecutionSegmentTurnover turnover = new ExecutionSegmentTurnover(XmlRequest, true))
            {
                turnover.ProcessResultMessage(bacMessage);
                XmlResult.LoadXml(turnover.XmlResult.OuterXml);
            }
        }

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
    }
}
