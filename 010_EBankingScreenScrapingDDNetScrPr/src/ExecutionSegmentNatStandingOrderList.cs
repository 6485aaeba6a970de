using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Xml;



using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>
    /// Builds the request that lists domestic standing orders for one account.
    /// </summary>
    public sealed class ExecutionSegmentNatStandingOrderList : ExecutionSegment
    {
        public ExecutionSegmentNatStandingOrderList(XmlDocument xmlRequest) : base(xmlRequest)
        {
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

        private void ReleaseResources()
        {
        }

        public sealed override string GetResponseTypeAttr()
        {
            return "STANDING_ORDERS";
        }

        public sealed override BACSegment CreateBacSegment(BACContact bacContact)
        {
            // The sender account is looked up under //TRANSACTION, not under a SENDER child as in
            // the single-order requests.
            var account = FindSenderBacAccount(bacContact, "//TRANSACTION");
            var segment = CreateEmptyBacSegment(account, "HIDABS");
            // With a null segment nothing is inserted and null is returned.
            if ((segment) != null)
            {
                segment.InsertOrderingAccount(account);
            }

            return segment;
        }
    }
}
