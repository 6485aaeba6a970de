/*
 * Entry for an edited commission recipient; WriteEntry returns true whatever the base class would
 * otherwise return.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.CommissionRecipients
{
	public class CommissionRecipientUpdatedEntry : AbstractCommissionRecipientEntry
    {
		public override bool WriteEntry { get { return true; } }

		public CommissionRecipientUpdatedEntry(CommissionRecipientInfo commissionRecipientInfo)
			: base(commissionRecipientInfo, "Provisionsempfänger {0} bearbeitet")
        {
        }
    }
}
