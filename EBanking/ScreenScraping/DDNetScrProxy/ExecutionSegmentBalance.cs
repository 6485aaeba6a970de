/*
 * Balance query: CreateBacSegment finds the account named under TRANSACTION and builds an
 * HKSAL-style order from the bank's HISALS parameter segment. ProcessResultMessage loads the
 * balance template and fills it from the answer through the base helpers AppendBalance and
 * AppendResultStatus.
 */
using System;
using System.Xml;

using VELSAFEN.Net;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    #region // +class ExecutionSegmentBalance
    public sealed partial class ExecutionSegmentBalance : ExecutionSegment
    {
        #region // +<<ctor>> ExecutionSegmentBalance
        public ExecutionSegmentBalance(XmlDocument xmlRequest) : base(xmlRequest)
        {
        }
        #endregion

        #region // +GetResponseTypeAttr()
        public override sealed string GetResponseTypeAttr()
        {
            return "BALANCE";
        }
        #endregion

        #region // +CreateBacSegment()
        public override sealed BACSegment CreateBacSegment(BACContact bacContact)
        {
            BACSegment  resultBacSegment = null;

            // get sender BAC account
            BACAccount senderBacAccount = FindSenderBacAccount(bacContact, "//TRANSACTION");

            // create HKSAL_? segment based upon HISALS version
            resultBacSegment = CreateEmptyBacSegment(senderBacAccount, "HISALS");
            // With no HISALS parameter segment, or with a null contact, the null segment is
            // returned as it is; an unmatched account has already thrown in FindSenderBacAccount.
            if (null != resultBacSegment) {
                resultBacSegment.InsertOrderingAccount(senderBacAccount);
                resultBacSegment["AlleKonten1", "1"] = false;
            }
            return resultBacSegment;
        }
        #endregion

        #region // +ProcessResultMessage()
        /// <summary>
        /// Writes the booked balance of the answer (HISAL) and its status.
        /// </summary>
        public override sealed void ProcessResultMessage(BACMessage bacMessage)
        {
            // The template must be loaded first, because AppendBalance writes into its BALANCE
            // element.
            XmlResult.LoadXml(DDNetProxyTemplates.sRESPONSE_BALANCE_DATA);
            AppendBalance(bacMessage);
            AppendResultStatus(bacMessage);
        }
        #endregion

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
    } // end-of-class ExecutionSegmentBalance
    #endregion
}
