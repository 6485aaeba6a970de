/*
 * Entry for a deleted commission recipient; like the created and updated entries, it overrides
 * WriteEntry to always return true.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.CommissionRecipients
{
    public class CommissionRecipientDeletedEntry : AbstractCommissionRecipientEntry
    {
		public override bool WriteEntry { get { return true; } }

		public CommissionRecipientDeletedEntry(CommissionRecipientInfo commissionRecipientInfo)
			: base(commissionRecipientInfo, "Provisionsempfänger {0} gelöscht")
        {
        }
    }
}
