/*
 * Builds the national standing order segment for a create, edit or remove request under
 * //STANDING_ORDER; the response type is "STANDING_ORDER". CreateBacSegment picks the segment id
 * from the requested state and finds the sender account. It then copies the receiver, amount, text
 * key, four purpose lines and schedule from the request into named segment fields. The result goes
 * through the shared order result processing.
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
    public sealed class ExecutionSegmentNatStandingOrder : ExecutionSegment
    {
        public ExecutionSegmentNatStandingOrder(XmlDocument xmlRequest)
            : base(xmlRequest)
        {
        }

        private void ReleaseResources()
        {
        }

        public sealed override string GetResponseTypeAttr()
        {
            return "STANDING_ORDER";
        }

        public sealed override BACSegment CreateBacSegment(BACContact bacContact)
        {
            StandingOrderState standingOrderState;
            string segmentId;
            // Create maps to "HIDAES", edit to "HIDANS" and remove to "HIDALS"; any other state
            // returns null before the sender account is looked up.
            standingOrderState = GetStandingOrderState("//STANDING_ORDER");
            switch (standingOrderState)
            {
                case ExecutionSegment.StandingOrderState.sostatCreate:
                    segmentId = "HIDAES";
                    break;
                case ExecutionSegment.StandingOrderState.sostatEdit:
                    segmentId = "HIDANS";
                    break;
                case ExecutionSegment.StandingOrderState.sostatRemove:
                    segmentId = "HIDALS";
                    break;
                default:
                    return null;
            }

            var account = FindSenderBacAccount(bacContact, "//STANDING_ORDER/SENDER");
            var segment = CreateEmptyBacSegment(account, segmentId);
            if ((segment) != null)
            {
                segment.InsertOrderingAccount(account);
                // The receiver is given by account number and FI code rather than IBAN and BIC,
                // and the holder name goes into the single name field.
                segment["EmpfaengerKontoverbindung1", "Kontonummer1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/RECEIVER/ACCOUNT/ACCOUNTID", "");
                segment["EmpfaengerKontoverbindung1", "Kreditinstitutcode1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/RECEIVER/ACCOUNT/FI", "");
                segment["EmpfaengerNameEins1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/RECEIVER/ACCOUNT/ACCOUNTHOLDER", "");
                var currency = "";
                // currency starts empty and is passed by reference so GetNodeAmount can return it
                // together with the amount; 0m is passed as the fallback amount.
                decimal amount = XmlDataHelper.GetNodeAmount(XmlRequest.DocumentElement, "//STANDING_ORDER/AMOUNT/VALUE", 0m, ref currency);
                segment["Zahlungsbetrag1", "Wert1"] = amount;
                segment["Zahlungsbetrag1", "Waehrung1"] = currency;
                segment["Textschluessel1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/TRANSACTION_KEY", "");
                segment["Textschluesselergaenzung1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/TRANSACTION_KEY_SUPPLEMENT", "");
                // The purpose stays as four separate lines here, while the SEPA orders join them
                // into one capped text.
                segment["Verwendungszweck1", "Zeile1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/PURPOSE/TEXT[1]", "");
                segment["Verwendungszweck1", "Zeile2"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/PURPOSE/TEXT[2]", "");
                segment["Verwendungszweck1", "Zeile3"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/PURPOSE/TEXT[3]", "");
                segment["Verwendungszweck1", "Zeile4"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/PURPOSE/TEXT[4]", "");
                // Only create, edit and remove reach this point, so the bank's order id from
                // SO_BANK_ID is sent for edit and remove only.
                if (standingOrderState != ExecutionSegment.StandingOrderState.sostatCreate)
                {
                    segment["Auftragsidentifikation1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/SO_BANK_ID", "");
                }
                // DateTime.Now, read once, is passed as the fallback first execution date.
                var today = System.DateTime.Now;
                var firstExecution = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, "//STANDING_ORDER/FIRST_EXECUTION/DATE", today);
                segment["Dauerauftragdetails1", "ErstmalsAusfuehrenAm1"] = firstExecution;
                // An empty or missing DISPOSITION attribute falls back to "M".
                segment["Dauerauftragdetails1", "Zeiteinheit1"] = XmlDataHelper.GetNodeTextNoEmpty(XmlRequest.DocumentElement, "//STANDING_ORDER/PERIODE/@DISPOSITION", "M");
                // Turnus comes from the text of the PERIODE element and Ausfuehrungstag from its
                // POINTOFTIME attribute, each with 1 as the fallback.
                segment["Dauerauftragdetails1", "Turnus1"] = XmlDataHelper.GetNodeInt32(XmlRequest.DocumentElement, "//STANDING_ORDER/PERIODE", 1);
                segment["Dauerauftragdetails1", "Ausfuehrungstag1"] = XmlDataHelper.GetNodeInt32(XmlRequest.DocumentElement, "//STANDING_ORDER/PERIODE/@POINTOFTIME", 1);
                // DateTime.MinValue is both the fallback and the marker for no end date: only
                // another value is written, so an order with no end date leaves
                // LetztmalsAusfuehrenAm1 unset.
                var lastExecution = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, "//STANDING_ORDER/LAST_EXECUTION/DATE", DateTime.MinValue);
                if (lastExecution != DateTime.MinValue)
                {
                    segment["Dauerauftragdetails1", "LetztmalsAusfuehrenAm1"] = lastExecution;
                }
            }

            return segment;
        }

        /// <summary>
        /// The answer to the order: its status and whether a TAN was used.
        /// </summary>
        public sealed override void ProcessResultMessage(BACMessage bacMessage)
        {
            ProcessOrderResultMessage(bacMessage);
        }

        /// <summary>
        /// The finally block still calls base.Dispose(true) if ReleaseResources throws.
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
