/*
 * Vendor variant of ContactRepository: it supplies the vendors queryable and the vendor identifier
 * supplement used when encoding the numeric id.
 */
using System.Linq;
using Valvavel.Facility.Crm;
using Valvavel.Facility.Crm.Extensibility;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Repositories
{
    internal class VendorRepository : ContactRepository
    {
        protected override IdentifierEncodingSupplement IdentifierEncodingSupplement
        {
            get { return IdentifierEncodingSupplement.ContactVendorId; }
        }

        protected override IQueryable<IContact> Contacts(ICompany context)
        {
            return context.VendorsQueryable;
        }
    }
}
