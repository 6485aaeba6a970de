/*
 * Maps the library's page orientation enumeration onto the OpenXML spreadsheet orientation values
 * used in the sheet's page setup.
 */
namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
    internal static class PageOrientationCoverter
    {
        public static DocumentFormat.OpenXml.Spreadsheet.OrientationValues ToOpenXmlFormat(EnumPageOrientation pageOrientation)
        {
            switch (pageOrientation)
            {
                case EnumPageOrientation.Default:
                    return DocumentFormat.OpenXml.Spreadsheet.OrientationValues.Default;
                case EnumPageOrientation.Landscape:
                    return DocumentFormat.OpenXml.Spreadsheet.OrientationValues.Landscape;
                case EnumPageOrientation.Portrait:
                    return DocumentFormat.OpenXml.Spreadsheet.OrientationValues.Portrait;
                // Any value outside the named members, such as an integer cast to the enum, falls
                // back to the default orientation rather than throwing.
                default:
                    return DocumentFormat.OpenXml.Spreadsheet.OrientationValues.Default;
            }

        }
    }
}
