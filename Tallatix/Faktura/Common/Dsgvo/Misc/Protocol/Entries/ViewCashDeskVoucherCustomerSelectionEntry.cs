/*
 * Selection entry whose text resolves to "Kunden-Auswahl (Kassenbeleg) aufgerufen"; it is
 * parameterless, so AddEntry<TEntry>() accepts it.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class ViewCashDeskVoucherCustomerSelectionEntry : AbstractCustomerSelectionEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewCashDeskVoucherCustomerSelectionEntry()
                : base("Kassenbeleg")
        {
        }
    }
}
