/*
 * Gives SEPA order segments shared helpers that read from the inherited XmlRequest. A subclass's
 * CreateBacSegment first gets a segment, then calls CreateEmptyBacSepaMessage to tie a new message
 * to that segment and the sender account. It then adds an order and fills it through
 * CreateReceiverBacAccount or CreateReceiverBacAccountSO and CollectSepaPurposeText. Each helper
 * takes an XPath prefix and appends fixed child paths to it.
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
    public abstract class ExecutionSegmentAnySepaOrder : ExecutionSegment
    {
        public ExecutionSegmentAnySepaOrder(XmlDocument xmlRequest)
            : base(xmlRequest)
        {
        }
       
        /// <summary>
        /// When t is true, the finally block makes sure base.Dispose(true) still runs if
        /// ReleaseResources throws; when t is false, only the base class is called.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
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

        /// <summary>
        /// Sets only Segment and FromAccount; the caller adds the orders and, for standing orders,
        /// the execution date.
        /// </summary>
        protected BACSepaMessage CreateEmptyBacSepaMessage(BACSegment bacSegment, BACAccount bacAccount)
        {
            var bacSepaMessage = new BACSepaMessage();
            bacSepaMessage.Segment = bacSegment;
            bacSepaMessage.FromAccount = bacAccount;
            return bacSepaMessage;
        }

        /// <summary>
        /// Builds the receiver from paths under sXPath, so for "//TRANSACTION/RECEIVER" the IBAN is
        /// read from "//TRANSACTION/RECEIVER/ACCOUNT/IBAN". "EUR" is passed as the fallback for
        /// Currency and "" for the rest. The two name lines come from the first and second
        /// ADDRESS/NAME nodes.
        /// </summary>
        protected BACAccount CreateReceiverBacAccount(string sXPath)
        {
            var bacAccount = new BACAccount();
            bacAccount.AccountNumber = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/ACCOUNTID", "");
            bacAccount.Currency = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/ACCOUNTID/@CURRENCY", "EUR");
            bacAccount.BankCode = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/FI", "");
            bacAccount.IBAN = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/IBAN", "");
            bacAccount.BIC = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/BIC", "");
            bacAccount.NameEins = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ADDRESS/NAME[1]", "");
            bacAccount.NameZwei = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ADDRESS/NAME[2]", "");
            return bacAccount;
        }

        /// <summary>
        /// Same as CreateReceiverBacAccount except for the name: NameEins is read from
        /// ACCOUNT/ACCOUNTHOLDER, and NameZwei is not set.
        /// </summary>
        protected BACAccount CreateReceiverBacAccountSO(string sXPath)
        {
            var bacAccount = new BACAccount();
            bacAccount.AccountNumber = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/ACCOUNTID", "");
            bacAccount.Currency = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/ACCOUNTID/@CURRENCY", "EUR");
            bacAccount.BankCode = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/FI", "");
            bacAccount.IBAN = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/IBAN", "");
            bacAccount.BIC = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/BIC", "");
            bacAccount.NameEins = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/ACCOUNT/ACCOUNTHOLDER", "");
            return bacAccount;
        }

        /// <summary>
        /// Joins up to four TEXT nodes under sXPath into one text, each followed by a single space;
        /// empty nodes are skipped.
        /// </summary>
        protected string CollectSepaPurposeText(string sXPath)
        {
            var result = "";
            // Maximale Länge des Verwendungszweckes ist eine Nachricht mit max. 140 Zeichen
            var sDelim = " ";
            var sPurpose = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/TEXT[1]", "");
            if (string.IsNullOrEmpty((sPurpose)) == false)
            {
                // Each append takes at most 140 minus the current length, so result never passes
                // 140 and the Substring length never goes negative. Example: a 100-character
                // TEXT[1] plus its space gives 101 characters. A 60-character TEXT[2] is then cut
                // to 39, giving 140, and its space and any later text add nothing.
                result += sPurpose.Substring(0, Math.Min(140 - (result.Length), sPurpose.Length));

                result += sDelim.Substring(0, Math.Min(140 - (result.Length), sDelim.Length));
            }

            sPurpose = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/TEXT[2]", "");
            if (string.IsNullOrEmpty((sPurpose)) == false)
            {
                result += sPurpose.Substring(0, Math.Min(140 - (result.Length), sPurpose.Length));

                result += sDelim.Substring(0, Math.Min(140 - (result.Length), sDelim.Length));
            }

            sPurpose = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/TEXT[3]", "");
            if (string.IsNullOrEmpty((sPurpose)) == false)
            {
                result += sPurpose.Substring(0, Math.Min(140 - (result.Length), sPurpose.Length));

                result += sDelim.Substring(0, Math.Min(140 - (result.Length), sDelim.Length));
            }

            sPurpose = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, sXPath + "/TEXT[4]", "");
            if (string.IsNullOrEmpty((sPurpose)) == false)
            {
                result += sPurpose.Substring(0, Math.Min(140 - (result.Length), sPurpose.Length));

                result += sDelim.Substring(0, Math.Min(140 - (result.Length), sDelim.Length));
            }

            // If all four nodes are empty, "---" is returned instead of an empty string; a single
            // line "Rent" gives "Rent " with its trailing space.
            if (string.IsNullOrEmpty(result))
            {
                result = "---";
            }

            return result;
        }
    }
}
