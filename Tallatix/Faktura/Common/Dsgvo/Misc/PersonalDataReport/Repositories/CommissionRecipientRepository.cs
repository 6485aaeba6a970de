/*
 * Commission-recipient variant of ContactRepository: it supplies the commission recipients
 * queryable and the identifier supplement that LoadContact uses to turn a numeric id into a Guid.
 */
using System.Linq;
using Valvavel.Facility.Crm;
using Valvavel.Facility.Crm.Extensibility;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Repositories
{
    internal class CommissionRecipientRepository : ContactRepository
    {
        protected override IQueryable<IContact> Contacts(ICompany context)
        {
            return context.CommissionRecipientsQueryable;
        }

        protected override IdentifierEncodingSupplement IdentifierEncodingSupplement
        {
            get { return IdentifierEncodingSupplement.ContactCommissionRecipientId; }
        }
    }
}
