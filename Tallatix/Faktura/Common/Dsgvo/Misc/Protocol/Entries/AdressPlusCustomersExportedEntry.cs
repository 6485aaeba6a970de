namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// Write entry: No.
    /// </summary>
    public class AdressPlusCustomersExportedEntry : AbstractEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AdressPlusCustomersExportedEntry()
                : base("Kunden nach Adress PLUS/Kundenmanager abgleichen")
        {
        }
    }
}
