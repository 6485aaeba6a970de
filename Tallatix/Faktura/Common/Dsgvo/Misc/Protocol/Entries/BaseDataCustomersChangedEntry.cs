namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// Write entry: Yes.
    /// </summary>
    public class BaseDataCustomersChangedEntry : AbstractEntry
    {
        /// <summary>
        /// Entry should be written 
        /// </summary>
        public override bool WriteEntry => true;

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseDataCustomersChangedEntry()
                : base("Stammdatenänderung Kunden")
        {
        }
    }
}
