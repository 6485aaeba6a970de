// Own code: the maker's CRM data layer as far as the built files call it (125's protocol mapper).
namespace Valvavel.Facility.Crm
{
    /// <summary>
    /// A contact (customer, vendor, commission recipient) of the CRM store.
    /// </summary>
    public interface IContact
    {
        string Number { get; }

        string CompanyName { get; }

        string FirstName { get; }

        string LastName { get; }
    }
}
