/*
 * Declares a step that takes a report model and returns a model, so several such steps can be
 * applied in sequence.
 */
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections
{
    internal interface IDataToModelMapper
    {
        ReportModel MapDataToModel(ReportModel model);
    }
}
