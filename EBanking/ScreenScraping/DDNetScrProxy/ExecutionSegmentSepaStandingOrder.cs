/*
 * Builds the SEPA standing order segment for a create, edit or remove request under
 * //STANDING_ORDER; the response type is "STANDING_ORDER". It finds the sender account and picks
 * the segment id from the state. It then fills one SEPA order through the base helpers. Finally it
 * writes an execution date on the message and the schedule into the segment fields.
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
    public sealed class ExecutionSegmentSepaStandingOrder : ExecutionSegmentAnySepaOrder
    {
        public ExecutionSegmentSepaStandingOrder(XmlDocument xmlRequest) : base(xmlRequest)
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
            double counterZero;
            decimal amount;
            BACSepaOrder bacsepaOrder;
            BACSegment segment;
            string segmentId;
            StandingOrderState standingOrderState;
            BACSepaMessage bacsepaMessage;
            BACAccount account;
            string currency;
            counterZero = 0.0;
            // The sender account is looked up before the state is checked, so the lookup also
            // happens for a state that then returns null.
            account = FindSenderBacAccount(bacContact, "//STANDING_ORDER/SENDER");
            standingOrderState = GetStandingOrderState("//STANDING_ORDER");
            // Create maps to "HICDES", edit to "HICDNS" and remove to "HICDLS"; any other state
            // yields null.
            switch (standingOrderState)
            {
                case StandingOrderState.sostatCreate:
                    segmentId = "HICDES";
                    break;
                case StandingOrderState.sostatEdit:
                    segmentId = "HICDNS";
                    break;
                case StandingOrderState.sostatRemove:
                    segmentId = "HICDLS";
                    break;
                default:
                    return null;
            }

            segment = CreateEmptyBacSegment(account, segmentId);
            if ((segment) != null)
            {
                bacsepaMessage = CreateEmptyBacSepaMessage(segment, account);
                bacsepaOrder = bacsepaMessage.Orders.Add();
                // The SO variant takes the receiver name from ACCOUNT/ACCOUNTHOLDER and leaves
                // NameZwei unset.
                bacsepaOrder.ToAccount = CreateReceiverBacAccountSO("//STANDING_ORDER/RECEIVER");
                currency = "";
                amount = XmlDataHelper.GetNodeAmount(XmlRequest.DocumentElement, "//STANDING_ORDER/AMOUNT/VALUE", (decimal)counterZero, ref currency);
                bacsepaOrder.Amount = amount;
                bacsepaOrder.CurrencyCode = currency;
                bacsepaOrder.Purpose = CollectSepaPurposeText("//STANDING_ORDER/PURPOSE");
                // For a new order, the message date is its first execution date, with now as the
                // fallback. For edit and remove it is now plus GetMinVorlaufDays for this account
                // and segment id. Example: a result of 2 at 10:00 today gives 10:00 two days
                // later.
                if (standingOrderState == ExecutionSegment.StandingOrderState.sostatCreate)
                {
                    var execYear = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, "//STANDING_ORDER/FIRST_EXECUTION/DATE", System.DateTime.Now);
                    bacsepaMessage.ExecutionDate = (execYear);
                }
                else
                {
                    bacsepaMessage.ExecutionDate = System.DateTime.Now.AddDays(GetMinVorlaufDays(account, segmentId));
                    // The bank's order id is sent only for edit and remove.
                    segment["Auftragsidentifikation1", "1"] = XmlDataHelper.GetNodeText(XmlRequest.DocumentElement, "//STANDING_ORDER/SO_BANK_ID", "");
                }

                // The first execution date is read again for the segment field, in every state,
                // with now as the fallback.
                var firstExecution = XmlDataHelper.GetNodeDate(XmlRequest.DocumentElement, "//STANDING_ORDER/FIRST_EXECUTION/DATE", System.DateTime.Now);
                segment["Dauerauftragdetails1", "ErstmalsAusfuehrenAm1"] = firstExecution;
                segment["Dauerauftragdetails1", "Zeiteinheit1"] = XmlDataHelper.GetNodeTextNoEmpty(XmlRequest.DocumentElement, "//STANDING_ORDER/PERIODE/@DISPOSITION", "M");
                segment["Dauerauftragdetails1", "Turnus1"] = XmlDataHelper.GetNodeInt32(XmlRequest.DocumentElement, "//STANDING_ORDER/PERIODE", 1);
                segment["Dauerauftragdetails1", "Ausfuehrungstag1"] = XmlDataHelper.GetNodeInt32(XmlRequest.DocumentElement, "//STANDING_ORDER/PERIODE/@POINTOFTIME", 1);
                // As in the national order, DateTime.MinValue marks no end date, and only another
                // value fills LetztmalsAusfuehrenAm1.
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
