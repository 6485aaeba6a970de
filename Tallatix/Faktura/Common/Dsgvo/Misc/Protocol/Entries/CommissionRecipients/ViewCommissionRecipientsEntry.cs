/*
 * Fixed-text entry for opening the commission recipient list; WriteEntry comes from AbstractEntry.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.CommissionRecipients
{
	public class ViewCommissionRecipientsEntry : AbstractEntry
    {
		public ViewCommissionRecipientsEntry()
			: base("Provisionsempfänger-Liste aufgerufen")
        {
        }
    }
}
