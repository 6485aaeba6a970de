/*
 * Entry for a created commission recipient: WriteEntry is always true, and the base receives the
 * info and a template with a {0} placeholder.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.CommissionRecipients
{
	public class CommissionRecipientCreatedEntry : AbstractCommissionRecipientEntry
    {
		public override bool WriteEntry { get { return true; } }

		public CommissionRecipientCreatedEntry(CommissionRecipientInfo commissionRecipientInfo)
			: base(commissionRecipientInfo, "Provisionsempfänger {0} angelegt")
        {
        }
    }
}
