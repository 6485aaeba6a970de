namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// Write entry: Yes.
    /// </summary>
    public class CustomersImportedEntry : AbstractEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomersImportedEntry()
                : base("Kunden importiert")
        {
        }
    }
}
