// Own code: the maker's CRM data layer (Valvavel.Facility.Crm) as far as the built files call it (125): the
// contacts of the companies of the running product, with their addresses, numbers and messaging addresses, which
// the program fills through the classes of CrmStore.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valvavel.Facility.Crm
{
    /// <summary>
    /// An element of the store: its id, its categories (CategoryIdentifiers) and the elements it is associated with
    /// (a phone number with the address it belongs to, a contact person with an address).
    /// </summary>
    public interface IElement
    {
        Guid Id { get; }

        ICollection<Guid> Categories { get; }

        IDictionary<Guid, IElement> Associations { get; }
    }

    public interface IContact : IElement
    {
        string Number { get; }

        string MatchCode { get; }

        string CompanyName { get; }

        string FirstName { get; }

        string LastName { get; }

        /// <summary>
        /// Further values of the contact by name (e.g. "EUTaxNumber"); null for a value the contact has not.
        /// </summary>
        ContactElements Elements { get; }

        IEnumerable<IAddress> Addresses { get; }

        IEnumerable<IContact> ContactPersons { get; }

        IEnumerable<IPhoneNumber> PhoneNumbers { get; }

        IEnumerable<IMessaging> MessagingList { get; }

        IEnumerable<IBankAccount> BankAccounts { get; }
    }

    public class ContactElements
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public object this[string name]
        {
            get
            {
                object value;
                return _values.TryGetValue(name, out value) ? value : null;
            }
            set { _values[name] = value; }
        }
    }

    public interface IAddress : IElement
    {
        string CompanyName { get; }

        string FirstName { get; }

        string LastName { get; }

        string Supplement { get; }

        string Street { get; }

        string StreetNumber { get; }

        string PostalCode { get; }

        string City { get; }

        string Country { get; }
    }

    public interface IPhoneNumber : IElement
    {
        string LocalNumber { get; }
    }

    public interface IMessaging : IElement
    {
        string Email { get; }

        string Url { get; }
    }

    public interface IBankAccount : IElement
    {
        string BankName { get; }

        string Iban { get; }

        string Bic { get; }

        string AccountHolder { get; }
    }

    public interface ICompanyDescription
    {
        Guid Id { get; }

        string Name { get; }

        ICollection<Guid> Categories { get; }
    }

    /// <summary>
    /// The data of one company; disposing ends the access.
    /// </summary>
    public interface ICompany : IDisposable
    {
        IQueryable<IContact> CustomersQueryable { get; }

        IQueryable<IContact> VendorsQueryable { get; }

        IQueryable<IContact> CommissionRecipientsQueryable { get; }
    }

    public interface IConnector
    {
        IEnumerable<ICompanyDescription> CompanyDescriptions { get; }

        bool AvoidActiveCompanyDetectionExceptions { get; set; }

        ICompany SelectCompany(Guid companyId);
    }

    /// <summary>
    /// The categories of the store's elements.
    /// </summary>
    public static class CategoryIdentifiers
    {
        public static readonly Guid ActiveCompany = new Guid("6a1f0c50-0000-4000-8000-000000000001");
        public static readonly Guid MailAddress = new Guid("6a1f0c50-0000-4000-8000-000000000010");
        public static readonly Guid ShippingAddress = new Guid("6a1f0c50-0000-4000-8000-000000000011");
        public static readonly Guid PhoneNumber1 = new Guid("6a1f0c50-0000-4000-8000-000000000020");
        public static readonly Guid PhoneNumber2 = new Guid("6a1f0c50-0000-4000-8000-000000000021");
        public static readonly Guid PhoneNumber3 = new Guid("6a1f0c50-0000-4000-8000-000000000022");
        public static readonly Guid MobileNumber = new Guid("6a1f0c50-0000-4000-8000-000000000023");
        public static readonly Guid FaxNumber = new Guid("6a1f0c50-0000-4000-8000-000000000024");
        public static readonly Guid EmailAddress1 = new Guid("6a1f0c50-0000-4000-8000-000000000030");
        public static readonly Guid EmailAddress2 = new Guid("6a1f0c50-0000-4000-8000-000000000031");
        public static readonly Guid WebAddress = new Guid("6a1f0c50-0000-4000-8000-000000000032");
    }

    /// <summary>
    /// The kernel that hands out the store's services; the program registers its connector.
    /// </summary>
    public sealed class ConnectorKernel
    {
        private static readonly ConnectorKernel _instance = new ConnectorKernel();
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public static ConnectorKernel Instance { get { return _instance; } }

        public void Register<TService>(TService service)
        {
            _services[typeof(TService)] = service;
        }

        public TService GetService<TService>()
        {
            object service;
            if (!_services.TryGetValue(typeof(TService), out service))
            {
                throw new InvalidOperationException("No " + typeof(TService).Name + " is registered with the connector kernel.");
            }
            return (TService)service;
        }
    }
}

namespace Valvavel.Facility.Crm.Extensibility
{
    /// <summary>
    /// What a numeric id of the invoicing program stands for, when it is encoded into a store id.
    /// </summary>
    public enum IdentifierEncodingSupplement
    {
        ContactCustomerId = 1,
        ContactVendorId = 2,
        ContactCommissionRecipientId = 3
    }

    /// <summary>
    /// Encodes the numeric ids of the invoicing program as store ids: the seed (what the id stands for) in the first
    /// four bytes, the id in the last eight.
    /// </summary>
    public class IdentifierEncodingLong
    {
        private readonly int _seed;

        public IdentifierEncodingLong(int seed)
        {
            _seed = seed;
        }

        public Guid Encode(long id)
        {
            byte[] bytes = new byte[16];
            BitConverter.GetBytes(_seed).CopyTo(bytes, 0);
            BitConverter.GetBytes(id).CopyTo(bytes, 8);
            return new Guid(bytes);
        }

        public long Decode(Guid id)
        {
            return BitConverter.ToInt64(id.ToByteArray(), 8);
        }
    }
}
