/*
 * Project address selection entry that derives from AbstractEntry directly, with fixed text and
 * WriteEntry false.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class ViewProjectAddressSelectionEntry : AbstractEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewProjectAddressSelectionEntry()
                : base("Anschriften-Auswahl (Projekt) aufgerufen")
        {
        }
    }
}
