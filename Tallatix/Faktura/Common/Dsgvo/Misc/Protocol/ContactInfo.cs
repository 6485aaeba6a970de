/*
 * Number and name fields identifying a contact in protocol entries, all unvalidated strings.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol
{
    public class ContactInfo
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string Firstname { get; set; }
        public string CompanyName { get; set; }
    }
}
