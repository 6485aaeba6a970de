/*
 * National transfer order: CreateBacSegment finds the sender account under TRANSACTION/SENDER and
 * derives an HKUEB-style segment from the bank's HIUEBS parameter segment. It then copies the
 * receiver account, names, amount, text key and up to four purpose lines from the request into
 * that segment. The answer carries only a status, which the base ProcessOrderResultMessage writes
 * together with the TanUsed flag.
 */
using System;
using System.Xml;

using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    #region // +class ExecutionSegmentNatRemittance
    public sealed partial class ExecutionSegmentNatRemittance : ExecutionSegment
    {
        #region // +<<ctor>> ExecutionSegmentNatRemittance
        public ExecutionSegmentNatRemittance(XmlDocument xmlRequest) : base(xmlRequest)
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
            BACSegment  resultBacSegment = null;
            BACAccount  senderBacAccount = null;

            // get sender BAC account
            senderBacAccount = FindSenderBacAccount(bacContact, @"//TRANSACTION/SENDER");

            // create HKUEB_? segment based upon HIUEBS version
            resultBacSegment = CreateEmptyBacSegment(senderBacAccount, "HIUEBS");
            // Without a matching parameter segment the method returns null, and no receiver or
            // amount field is read.
            if (null != resultBacSegment) {
                resultBacSegment.InsertOrderingAccount(senderBacAccount);

                // The //TRANSACTION paths search the whole request and take the first match; a
                // missing element becomes an empty string unless a default is given.
                resultBacSegment["EmpfaengerKontoverbindung1", "Kontonummer1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ACCOUNT/ACCOUNTID", "");
                // When the FI element has no COUNTRY attribute, the country code defaults to 280.
                resultBacSegment["EmpfaengerKontoverbindung1", "Laenderkennzeichen1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ACCOUNT/FI/@COUNTRY", "280");
                resultBacSegment["EmpfaengerKontoverbindung1", "Kreditinstitutcode1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ACCOUNT/FI", "");
                resultBacSegment["EmpfaengerNameEins1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ADDRESS/NAME[1]", "");
                resultBacSegment["EmpfaengerNameZwei1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/RECEIVER/ADDRESS/NAME[2]", "");
                string sCurrency = "";

                // extract VALUE & CURRENCY

                double dDefault = 0;
                // GetNodeAmount returns the amount and, through the ref argument, the currency
                // found with it; the default 0 applies when the value is missing.
                decimal dValue = XmlDataHelper.GetNodeAmount(
                    XmlRequest.DocumentElement, @"//TRANSACTION/AMOUNT/VALUE", (decimal)dDefault, ref sCurrency);

                resultBacSegment["Zahlungsbetrag1", "Wert1"] = dValue;
                resultBacSegment["Zahlungsbetrag1", "Waehrung1"] = sCurrency;

                // A missing TRANSACTION_KEY defaults to 51, and a missing
                // TRANSACTION_KEY_SUPPLEMENT to an empty string.
                resultBacSegment["Textschluessel1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/TRANSACTION_KEY", "51");

                resultBacSegment["Textschluesselergaenzung1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/TRANSACTION_KEY_SUPPLEMENT", "");

                // Purpose text is copied line by line from TEXT[1] to TEXT[4]; further TEXT
                // elements are not copied, and missing ones become empty lines.
                resultBacSegment["Verwendungszweck1", "Zeile1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/PURPOSE/TEXT[1]", "");
                resultBacSegment["Verwendungszweck1", "Zeile2"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/PURPOSE/TEXT[2]", "");
                resultBacSegment["Verwendungszweck1", "Zeile3"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/PURPOSE/TEXT[3]", "");
                resultBacSegment["Verwendungszweck1", "Zeile4"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, @"//TRANSACTION/PURPOSE/TEXT[4]", "");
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
    } // end-of-class ExecutionSegmentNatRemittance
    #endregion
}
