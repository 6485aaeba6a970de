/*
 * Requests the balance of a credit card. The sender account is found under //TRANSACTION, and a
 * "DIKKSS" segment is built for it that carries the account number as the card number. The answer
 * is written into XmlResult, and the response type is "BALANCE".
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Xml;



using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    public sealed class ExecutionSegmentBalanceCreditCard : ExecutionSegment
    {
        public ExecutionSegmentBalanceCreditCard(XmlDocument xmlRequest) : base(xmlRequest)
        {
        }

        private void ReleaseResources()
        {
        }

        public sealed override string GetResponseTypeAttr()
        {
            return "BALANCE";
        }

        public sealed override BACSegment CreateBacSegment(BACContact bacContact)
        {
            var account = FindSenderBacAccount(bacContact, "//TRANSACTION");
            var segement = CreateEmptyBacSegment(account, "DIKKSS");
            // A null segment is returned as it is, and no field is filled.
            if ((segement) != null)
            {
                segement.InsertOrderingAccount(account);
                segement["Kreditkartennummer1", "1"] = account.AccountNumber;
            }

            return segement;
        }

        /// <summary>
        /// Writes the card's booked balance and the status, as for an account.
        /// </summary>
        public sealed override void ProcessResultMessage(BACMessage bacMessage)
        {
            // LoadXml replaces all of XmlResult with the balance template, so it must come before
            // the two appends that add to it.
            XmlResult.LoadXml(DDNetProxyTemplates.sRESPONSE_BALANCE_DATA);
            AppendBalance(bacMessage);
            AppendResultStatus(bacMessage);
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
    }
}
