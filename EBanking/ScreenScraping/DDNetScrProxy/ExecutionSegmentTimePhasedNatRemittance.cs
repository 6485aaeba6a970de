/*
 * Scheduled national transfer order: built like the plain national transfer, but derived from the
 * bank's HITUES parameter segment into an HKTUE-style segment, with the execution date from
 * DATE_OF_EXECUTING added. The sender lookup under TRANSACTION/SENDER, the receiver fields,
 * amount, text key and purpose lines come from the request in the same way.
 * ProcessOrderResultMessage writes the answer with its status and TanUsed.
 */
using System;
using System.Xml;

using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    #region // +class ExecutionSegmentTimePhasedNatRemittance
    public sealed partial class ExecutionSegmentTimePhasedNatRemittance : ExecutionSegment
    {
        #region // +<<ctor>> ExecutionSegmentTimePhasedNatRemittance
        public ExecutionSegmentTimePhasedNatRemittance(XmlDocument xmlRequest) : base(xmlRequest)
        {
        }
        #endregion

        #region // +GetResponseTypeAttr()
        public override sealed string GetResponseTypeAttr()
        {
            return "TRANSFER";
        }
        #endregion

        #region // +CreateBacSegment()
        public override sealed BACSegment CreateBacSegment(BACContact bacContact)
        {
            BACSegment resultBacSegment = null;
            BACAccount senderBacAccount = null;

            // get sender BAC account
            senderBacAccount = FindSenderBacAccount(bacContact, @"//TRANSACTION/SENDER");

            // create HKTUE_? segment based upon HITUES version
            resultBacSegment = CreateEmptyBacSegment(senderBacAccount, "HITUES");
            // Without a matching HITUES parameter segment the method returns null, and no request
            // field after the sender is read.
            if (null != resultBacSegment) {
                resultBacSegment.InsertOrderingAccount(senderBacAccount);

                // The //TRANSACTION paths search the whole request and take the first match;
                // missing elements become empty strings unless a default is given.
                resultBacSegment["EmpfaengerKontoverbindung1", "Kontonummer1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ACCOUNT/ACCOUNTID", "");
                // When the FI element has no COUNTRY attribute, the country code defaults to 280.
                resultBacSegment["EmpfaengerKontoverbindung1", "Laenderkennzeichen1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ACCOUNT/FI/@COUNTRY", "280");
                resultBacSegment["EmpfaengerKontoverbindung1", "Kreditinstitutcode1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ACCOUNT/FI", "");
                resultBacSegment["EmpfaengerNameEins1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ADDRESS/NAME[1]", "");
                resultBacSegment["EmpfaengerNameZwei1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ADDRESS/NAME[2]", "");

                string sCurrency = "";
                // The amount defaults to 0 when missing, and the currency comes back through the
                // ref argument.
                decimal dValue = XmlDataHelper.GetNodeAmount(XmlRequest.DocumentElement, @"//TRANSACTION/AMOUNT/VALUE", 0, ref sCurrency);

                resultBacSegment["Zahlungsbetrag1", "Wert1"] = dValue;
                resultBacSegment["Zahlungsbetrag1", "Waehrung1"] = sCurrency;
                // A missing TRANSACTION_KEY defaults to 51, and a missing supplement to an empty
                // string.
                resultBacSegment["Textschluessel1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/TRANSACTION_KEY", "51");
                resultBacSegment["Textschluesselergaenzung1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/TRANSACTION_KEY_SUPPLEMENT", "");
                // Only TEXT[1] to TEXT[4] are copied; missing lines become empty strings.
                resultBacSegment["Verwendungszweck1", "Zeile1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/PURPOSE/TEXT[1]", "");
                resultBacSegment["Verwendungszweck1", "Zeile2"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/PURPOSE/TEXT[2]", "");
                resultBacSegment["Verwendungszweck1", "Zeile3"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/PURPOSE/TEXT[3]", "");
                resultBacSegment["Verwendungszweck1", "Zeile4"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/PURPOSE/TEXT[4]", "");

                // DateTime.Now keeps the time of day, so a request without DATE_OF_EXECUTING/DATE
                // passes the current date and time as Ausfuehrungsdatum1.
                DateTime TODAY = DateTime.Now;
                DateTime DATE_OF_EXECUTING = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, @"//TRANSACTION/DATE_OF_EXECUTING/DATE", TODAY);
                resultBacSegment["Ausfuehrungsdatum1", "1"] = DATE_OF_EXECUTING;
            }
            return resultBacSegment;
        }
        #endregion

        /// <summary>
        /// The answer to the order: its status and whether a TAN was used.
        /// </summary>
        public sealed override void ProcessResultMessage(BACMessage bacMessage)
        {
            // Writes the TRANSFER result with its status and TanUsed, so TanUsed must be set
            // before this call.
            ProcessOrderResultMessage(bacMessage);
        }

        #region // Implementation of IDisposable //
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override sealed void Dispose(bool bDisposing)
        {
            // This class holds nothing of its own to release; the finally block makes sure the
            // base call runs.
            if (bDisposing) {
                // release managed resources //
                try {
                } finally {
                    base.Dispose(true);
                }
            }
            else {
                // release unmanaged resources //
                base.Dispose(false);
            }
        }
        #endregion
    } // end-of-class ExecutionSegmentTimePhasedNatRemittance
    #endregion
}
