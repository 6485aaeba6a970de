/*
 * Declares the contract that builds a complete report model from one contact and the report data
 * gathered for it.
 */
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers
{
    internal interface IReportMapper
    {
        ReportModel MapDataToReportModel(IContact contact, ReportData reportData);
    }
}
