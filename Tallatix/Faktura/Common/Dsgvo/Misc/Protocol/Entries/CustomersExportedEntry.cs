/*
 * Parameterless customer export entry, usable with DsgvoProtocol.AddEntry<TEntry>(); WriteEntry
 * stays false.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public class CustomersExportedEntry : AbstractEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomersExportedEntry()
                : base("Kunden exportiert")
        {
        }
    }
}
