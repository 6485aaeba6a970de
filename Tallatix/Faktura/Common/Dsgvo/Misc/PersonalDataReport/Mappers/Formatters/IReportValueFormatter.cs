/*
 * Declares a contract that turns one raw string value into its display text for the personal-data
 * report.
 */
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Localization.Enums;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Localization.Reader;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Formatters
{
    internal interface IReportValueFormatter
    {
        string FormatValue(string value);
    }
}
