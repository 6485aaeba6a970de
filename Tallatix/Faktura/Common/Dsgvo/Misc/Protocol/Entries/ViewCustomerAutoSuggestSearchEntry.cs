/*
 * Fixed-text entry for opening the customer auto-suggest in vouchers or subscription templates;
 * WriteEntry is inherited.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
	public class ViewCustomerAutoSuggestSearchEntry : AbstractEntry
	{
		public ViewCustomerAutoSuggestSearchEntry()
			: base("AutoSuggest (Beleg/Abovorlage) aufgerufen")
        {
        }
    }
}
