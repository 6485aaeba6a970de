/*
 * Customer-selection entry for additional project data; it passes only a context label to the
 * shared base.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
	public class ViewProjectAdditionalAddressSelectionEntry : AbstractCustomerSelectionEntry
    {
		public ViewProjectAdditionalAddressSelectionEntry()
			: base("Projekt-Zusatzdaten")
        {
        }
    }
}
