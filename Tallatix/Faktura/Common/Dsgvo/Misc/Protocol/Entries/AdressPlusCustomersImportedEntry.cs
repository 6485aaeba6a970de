namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// Marked permanent because the import changes customer data.
    /// </summary>
    public class AdressPlusCustomersImportedEntry : AbstractEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public AdressPlusCustomersImportedEntry()
                : base("Kunden aus Adress PLUS/Kundenmanager übernommen")
        {
        }
    }
}
