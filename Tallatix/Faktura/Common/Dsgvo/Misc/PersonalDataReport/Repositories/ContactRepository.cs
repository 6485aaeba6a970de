/*
 * Loads one contact by numeric id. Subclasses name the contact set and the identifier supplement;
 * LoadContact encodes the id into a Guid, opens a company context, queries the set and returns the
 * match.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Valvavel.Facility.Crm;
using Valvavel.Facility.Crm.Extensibility;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Repositories
{
    internal abstract class ContactRepository
    {
        public IContact LoadContact(long contactId)
        {
            var id = IdentifierMapper.MapIdToGuid(contactId, IdentifierEncodingSupplement);

            using (ICompany context = FacilitiesDataContext.GetContext())
            {
                // ToList runs the query while the context is still open, before using disposes it.
                // The method returns null when no contact has that id.
                return Contacts(context).Where(item => item.Id == id).ToList().FirstOrDefault();
            }
        }

        protected abstract IdentifierEncodingSupplement IdentifierEncodingSupplement { get; }

        protected abstract IQueryable<IContact> Contacts(ICompany context);
    }
}
