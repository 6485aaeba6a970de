/*
 * Converts the internal horizontal alignment enum to the Open XML HorizontalAlignmentValues used
 * in cell styles. Left, Right and Center map to their namesakes. Every other value falls back to
 * General, which lets the spreadsheet application align each cell by its value type.
 */
using DocumentFormat.OpenXml.Spreadsheet;

namespace Lannetra.Components.OfficeExport.SAXExcel
{
    internal class XLAlignmentConverter
    {
        public static HorizontalAlignmentValues ToOpenDocumentAlignment(XLHorizontalAlignment horizontalAlignment)
        {
            HorizontalAlignmentValues result = HorizontalAlignmentValues.General;

            switch (horizontalAlignment)
            {
                case XLHorizontalAlignment.Left: { result = HorizontalAlignmentValues.Left; break; }
                case XLHorizontalAlignment.Right: { result = HorizontalAlignmentValues.Right; break; }
                case XLHorizontalAlignment.Center: { result = HorizontalAlignmentValues.Center; break; }
                default:
                    result = HorizontalAlignmentValues.General;
                    break;
            }

            return result;
        }
    }
}
