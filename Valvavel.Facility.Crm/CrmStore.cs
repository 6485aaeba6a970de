// Own code: the store behind the CRM interfaces (IContact.cs): companies and their contacts held in memory, filled by
// the program (or a host) and handed out through the connector.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valvavel.Facility.Crm
{
    public class CrmElement : IElement
    {
        private readonly List<Guid> _categories = new List<Guid>();
        private readonly Dictionary<Guid, IElement> _associations = new Dictionary<Guid, IElement>();

        public CrmElement(Guid id, params Guid[] categories)
        {
            Id = id;
            _categories.AddRange(categories);
        }

        public Guid Id { get; private set; }

        public ICollection<Guid> Categories { get { return _categories; } }

        public IDictionary<Guid, IElement> Associations { get { return _associations; } }

        /// <summary>
        /// Associates this element with another (both ways).
        /// </summary>
        public void AssociateWith(CrmElement other)
        {
            _associations[other.Id] = other;
            other._associations[Id] = this;
        }
    }

    public class CrmContact : CrmElement, IContact
    {
        private readonly ContactElements _elements = new ContactElements();

        public CrmContact(Guid id)
            : base(id)
        {
            Addresses = new List<CrmAddress>();
            ContactPersons = new List<CrmContact>();
            PhoneNumbers = new List<CrmPhoneNumber>();
            MessagingList = new List<CrmMessaging>();
            BankAccounts = new List<CrmBankAccount>();
        }

        public string Number { get; set; }

        public string MatchCode { get; set; }

        public string CompanyName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public ContactElements Elements { get { return _elements; } }

        public List<CrmAddress> Addresses { get; private set; }

        public List<CrmContact> ContactPersons { get; private set; }

        public List<CrmPhoneNumber> PhoneNumbers { get; private set; }

        public List<CrmMessaging> MessagingList { get; private set; }

        public List<CrmBankAccount> BankAccounts { get; private set; }

        IEnumerable<IAddress> IContact.Addresses { get { return Addresses; } }

        IEnumerable<IContact> IContact.ContactPersons { get { return ContactPersons; } }

        IEnumerable<IPhoneNumber> IContact.PhoneNumbers { get { return PhoneNumbers; } }

        IEnumerable<IMessaging> IContact.MessagingList { get { return MessagingList; } }

        IEnumerable<IBankAccount> IContact.BankAccounts { get { return BankAccounts; } }
    }

    public class CrmAddress : CrmElement, IAddress
    {
        public CrmAddress(params Guid[] categories)
            : base(Guid.NewGuid(), categories)
        {
        }

        public string CompanyName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Supplement { get; set; }

        public string Street { get; set; }

        public string StreetNumber { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }
    }

    public class CrmPhoneNumber : CrmElement, IPhoneNumber
    {
        public CrmPhoneNumber(string localNumber, params Guid[] categories)
            : base(Guid.NewGuid(), categories)
        {
            LocalNumber = localNumber;
        }

        public string LocalNumber { get; private set; }
    }

    public class CrmMessaging : CrmElement, IMessaging
    {
        public CrmMessaging(string address, params Guid[] categories)
            : base(Guid.NewGuid(), categories)
        {
            if (categories.Contains(CategoryIdentifiers.WebAddress))
            {
                Url = address;
            }
            else
            {
                Email = address;
            }
        }

        public string Email { get; private set; }

        public string Url { get; private set; }
    }

    public class CrmBankAccount : CrmElement, IBankAccount
    {
        public CrmBankAccount()
            : base(Guid.NewGuid())
        {
        }

        public string BankName { get; set; }

        public string Iban { get; set; }

        public string Bic { get; set; }

        public string AccountHolder { get; set; }
    }

    public class CrmCompanyDescription : ICompanyDescription
    {
        private readonly List<Guid> _categories = new List<Guid>();

        public CrmCompanyDescription(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public ICollection<Guid> Categories { get { return _categories; } }
    }

    /// <summary>
    /// The contacts of one company.
    /// </summary>
    public class CrmCompany : ICompany
    {
        public CrmCompany()
        {
            Customers = new List<CrmContact>();
            Vendors = new List<CrmContact>();
            CommissionRecipients = new List<CrmContact>();
        }

        public List<CrmContact> Customers { get; private set; }

        public List<CrmContact> Vendors { get; private set; }

        public List<CrmContact> CommissionRecipients { get; private set; }

        public IQueryable<IContact> CustomersQueryable { get { return Customers.Cast<IContact>().AsQueryable(); } }

        public IQueryable<IContact> VendorsQueryable { get { return Vendors.Cast<IContact>().AsQueryable(); } }

        public IQueryable<IContact> CommissionRecipientsQueryable { get { return CommissionRecipients.Cast<IContact>().AsQueryable(); } }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The connector to the companies of the store; one company is the active one.
    /// </summary>
    public class CrmConnector : IConnector
    {
        private readonly Dictionary<Guid, CrmCompany> _companies = new Dictionary<Guid, CrmCompany>();
        private readonly List<CrmCompanyDescription> _descriptions = new List<CrmCompanyDescription>();

        public IEnumerable<ICompanyDescription> CompanyDescriptions { get { return _descriptions; } }

        public bool AvoidActiveCompanyDetectionExceptions { get; set; }

        public CrmCompany AddCompany(Guid id, string name, bool active)
        {
            CrmCompanyDescription description = new CrmCompanyDescription(id, name);
            if (active)
            {
                foreach (CrmCompanyDescription other in _descriptions)
                {
                    other.Categories.Remove(CategoryIdentifiers.ActiveCompany);
                }
                description.Categories.Add(CategoryIdentifiers.ActiveCompany);
            }
            _descriptions.Add(description);
            CrmCompany company = new CrmCompany();
            _companies[id] = company;
            return company;
        }

        public ICompany SelectCompany(Guid companyId)
        {
            CrmCompany company;
            if (!_companies.TryGetValue(companyId, out company))
            {
                throw new ArgumentException("No company " + companyId + " in the store.", "companyId");
            }
            return company;
        }
    }
}
