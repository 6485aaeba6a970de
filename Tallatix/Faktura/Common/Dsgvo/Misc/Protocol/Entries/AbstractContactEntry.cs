// Own code: missing bases of this part's protocol entries, written from the entries that derive from them.
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// A protocol entry about one contact: the text template's {0} becomes the contact, by its number and its
    /// company name or person's name.
    /// </summary>
    public abstract class AbstractContactEntry : AbstractEntry
    {
        protected AbstractContactEntry(ContactInfo contactInfo, string textTemplate)
            : base(string.Format(textTemplate, Describe(contactInfo)))
        {
            ContactInfo = contactInfo;
        }

        public ContactInfo ContactInfo { get; }

        private static string Describe(ContactInfo contact)
        {
            if (contact == null)
            {
                return string.Empty;
            }
            string name = !string.IsNullOrEmpty(contact.CompanyName)
                ? contact.CompanyName
                : ((contact.Firstname ?? string.Empty) + " " + (contact.Name ?? string.Empty)).Trim();
            return string.IsNullOrEmpty(contact.Number) ? name : (contact.Number + " (" + name + ")");
        }
    }

    /// <summary>
    /// A protocol entry about one customer.
    /// </summary>
    public abstract class AbstractCustomerEntry : AbstractContactEntry
    {
        protected AbstractCustomerEntry(CustomerInfo customerInfo, string textTemplate)
            : base(customerInfo, textTemplate)
        {
        }
    }
}
