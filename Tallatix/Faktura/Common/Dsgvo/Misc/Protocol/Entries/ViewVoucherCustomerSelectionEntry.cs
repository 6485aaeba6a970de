/*
 * Customer-selection entry that passes the voucher label to the shared base class.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
	public class ViewVoucherCustomerSelectionEntry : AbstractCustomerSelectionEntry
    {
		public ViewVoucherCustomerSelectionEntry()
			: base("Beleg")
        {
        }
    }
}
