/*
 * Base for customer selection entries. The caller name is built into the text "Kunden-Auswahl
 * (caller) aufgerufen", and WriteEntry keeps the false default.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public abstract class AbstractCustomerSelectionEntry : AbstractEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AbstractCustomerSelectionEntry(string caller)
            : base($"Kunden-Auswahl ({caller}) aufgerufen")
        {
        }
    }
}
