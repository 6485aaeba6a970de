/*
 * Selection entry whose text resolves to "Kunden-Auswahl (Stammdaten) aufgerufen"; it is
 * parameterless, so AddEntry<TEntry>() accepts it.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class ViewBaseDataCustomerSelectionEntry : AbstractCustomerSelectionEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewBaseDataCustomerSelectionEntry()
                : base("Stammdaten")
        {
        }
    }
}
