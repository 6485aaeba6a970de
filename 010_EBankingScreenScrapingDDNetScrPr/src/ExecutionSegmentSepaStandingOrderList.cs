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
            var segment = CreateEmptyBacSegment(account, "HICDBS");
            if ((segment) != null)
            {
                segment.InsertOrderingAccount(account);
            }

            return segment;
        }

        /// <summary>
        /// NameEins is written both as ACCOUNTHOLDER and as ADDRESS/NAME, so both request layouts
        /// can read it back.
        /// </summary>
        public void SetAccountInfo(XmlNode xmlNode, BACAccount account)
        {
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/FI", account.BankCode);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/ACCOUNTHOLDER", account.NameEins);
            XmlDataHelper.SetNodeText(xmlNode, "ADDRESS/NAME", account.NameEins);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/ACCOUNTID", account.AccountNumber);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/ACCOUNTID/@CURRENCY", account.Currency);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/IBAN", account.IBAN);
            XmlDataHelper.SetNodeText(xmlNode, "ACCOUNT/BIC", account.BIC);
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
