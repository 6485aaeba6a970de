using System.Collections.Generic;
using VELSAFEN.Web.Scraper;

namespace VELSAFEN.Net
{
    public enum BACDialogTypes
    {
        blzDebit,
        Messages,
        EndDialog,
        TerminateDialog
    }

    public enum BACDialogStates
    {
        blsOpen,
        blsClosed
    }

    /// <summary>A bank dialog: the FinTS dialog of a bank server, or a web scraper that imitates one.</summary>
    public interface IDialog
    {
        List<ParameterInfo> Parameters { get; }

        List<TransactionInfo> Transactions { get; }

        BACTicket Ticket { get; set; }

        BACDialog Dialog { get; set; }

        BACMessage BeginDialog(BACDialogTypes dialogType, BACContact contact, IBACSecurity security, IBACTransport transport, string customerId);

        BACMessage Execute(BACSegment segment);

        /// <summary>Executes an order for the given ordering account (a dispatching scraper hands both on).</summary>
        BACMessage Execute(BACSegment segment, BACAccount executingAccount);

        BACMessage FinishTwoStepTransaction(BACMessage message, BACSecureString tan);

        void Disconnect();
    }

    /// <summary>An order type that a dialog offers: its parameter segment and that segment's FinTS text.</summary>
    public class TransactionInfo
    {
        public TransactionInfo(BACSegment segment)
        {
            Type = segment.Type;
            Version = segment.Version;
            Segment = segment.ToString();
        }

        public string Type { get; private set; }

        public int Version { get; private set; }

        /// <summary>The FinTS text of the segment, e.g. <c>HISALS:5:6:4+1+1+0'</c>.</summary>
        public string Segment { get; private set; }
    }
}
