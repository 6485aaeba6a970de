/*
 * Turns a numeric contact id into the Guid form that contacts are queried by, passing the
 * supplement's integer value to IdentifierEncodingLong.
 */
using System;
using Valvavel.Facility.Crm.Extensibility;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Repositories
{
    internal class IdentifierMapper
    {
        public static Guid MapIdToGuid(long id, IdentifierEncodingSupplement supplement)
        {
            var encoding = new IdentifierEncodingLong((int)supplement);
            return encoding.Encode(id);
        }
    }
}
