/*
 * Customer variant of ContactRepository: the customer identifier supplement encodes the numeric
 * id, and the customers queryable is searched for the matching Guid.
 */
using System.Linq;
using Valvavel.Facility.Crm;
using Valvavel.Facility.Crm.Extensibility;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Repositories
{
    internal class CustomerRepository : ContactRepository
    {
        protected override IdentifierEncodingSupplement IdentifierEncodingSupplement
        {
            get { return IdentifierEncodingSupplement.ContactCustomerId; }
        }

        protected override IQueryable<IContact> Contacts(ICompany context)
        {
            return context.CustomersQueryable;
        }
    }
}
