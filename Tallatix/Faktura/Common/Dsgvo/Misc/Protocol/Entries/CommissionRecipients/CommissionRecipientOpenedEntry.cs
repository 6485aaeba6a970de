/*
 * Entry for opening a commission recipient; it does not override WriteEntry, so the base class
 * decides that flag.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.CommissionRecipients
{
	public class CommissionRecipientOpenedEntry : AbstractCommissionRecipientEntry
    {
		public CommissionRecipientOpenedEntry(CommissionRecipientInfo commissionRecipientInfo)
			: base(commissionRecipientInfo, "Provisionsempfänger {0} aufgerufen")
        {
        }
    }
}
