/*
 * Turns a domestic standing-order list request into one HIDABS segment for the account found under
 * //TRANSACTION, then maps the answer back into XML. CreateBacSegment builds the outgoing segment.
 * ProcessResultMessage loads the response template, adds one STANDING_ORDER item per HIDAB answer
 * segment and appends the status last. The item fields mirror the fields that the single domestic
 * standing-order request writes, so the list can be read back in the same layout.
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
            // With disposing true, the empty local cleanup runs first and the finally block still
            // disposes the base; with false, only the base is disposed.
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

        /// <summary>
        /// Writes one STANDING_ORDER per standing order of the answer (HIDAB, the elements of the national
        /// standing-order segments) and the status.
        /// </summary>
        public sealed override void ProcessResultMessage(BACMessage bacMessage)
        {
            // Loading the template replaces whatever XmlResult held before, so each call starts
            // from an empty list.
            XmlResult.LoadXml(DDNetProxyTemplates.sRESPONSE_STANDINGORDER_DATA);
            XmlElement xmlList = (XmlElement)XmlResult.DocumentElement.SelectSingleNode("STANDING_ORDERS");
            // Each HIDAB segment gives exactly one item. With no such segments the list stays
            // empty and only the status is written.
            foreach (BACSegment segment in FindResponseSegments(bacMessage, "HIDAB"))
            {
                XmlElement xmlItem = XmlDataHelper.CreateElementFromTemplate(xmlList, DDNetProxyTemplates.sSTANDINGORDER_DATA_ITEM);
                // Convert.ToString turns a null field into an empty string, so missing values
                // become empty text, not errors.
                XmlDataHelper.SetNodeText(xmlItem, "SO_BANK_ID", System.Convert.ToString(segment["Auftragsidentifikation1", "1"]));
                XmlDataHelper.SetNodeText(xmlItem, "RECEIVER/ACCOUNT/ACCOUNTID", System.Convert.ToString(segment["EmpfaengerKontoverbindung1", "Kontonummer1"]));
                XmlDataHelper.SetNodeText(xmlItem, "RECEIVER/ACCOUNT/FI", System.Convert.ToString(segment["EmpfaengerKontoverbindung1", "Kreditinstitutcode1"]));
                XmlDataHelper.SetNodeText(xmlItem, "RECEIVER/ACCOUNT/ACCOUNTHOLDER", System.Convert.ToString(segment["EmpfaengerNameEins1", "1"]));
                object amount = segment["Zahlungsbetrag1", "Wert1"];
                // The amount is written only when present. The invariant culture makes a text
                // amount such as "12.50" parse with a dot on any machine.
                if (amount != null)
                {
                    XmlDataHelper.SetNodeAmount(xmlItem, "AMOUNT/VALUE", System.Convert.ToDecimal(amount, System.Globalization.CultureInfo.InvariantCulture), System.Convert.ToString(segment["Zahlungsbetrag1", "Waehrung1"]));
                }
                XmlDataHelper.SetNodeText(xmlItem, "TRANSACTION_KEY", System.Convert.ToString(segment["Textschluessel1", "1"]));
                // Zeile1 to Zeile4 are passed in order, matching the four purpose lines the
                // single-order request sends.
                for (int i = 1; i <= 4; i++)
                {
                    XmlDataHelper.CreatePurposeTextElement((XmlElement)xmlItem.SelectSingleNode("PURPOSE"), System.Convert.ToString(segment["Verwendungszweck1", "Zeile" + i]));
                }
                // Only a real DateTime is written; any other value leaves the template's date as
                // it is.
                if (segment["Dauerauftragdetails1", "ErstmalsAusfuehrenAm1"] is System.DateTime)
                {
                    XmlDataHelper.SetNodeDate(xmlItem, "FIRST_EXECUTION/DATE", (System.DateTime)segment["Dauerauftragdetails1", "ErstmalsAusfuehrenAm1"]);
                }
                // Turnus, Zeiteinheit and Ausfuehrungstag go back to the PERIODE text and
                // attributes they are read from when an order is created.
                XmlDataHelper.SetNodeText(xmlItem, "PERIODE", System.Convert.ToString(segment["Dauerauftragdetails1", "Turnus1"]));
                XmlDataHelper.SetNodeText(xmlItem, "PERIODE/@DISPOSITION", System.Convert.ToString(segment["Dauerauftragdetails1", "Zeiteinheit1"]));
                XmlDataHelper.SetNodeText(xmlItem, "PERIODE/@POINTOFTIME", System.Convert.ToString(segment["Dauerauftragdetails1", "Ausfuehrungstag1"]));
            }
            AppendResultStatus(bacMessage);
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
