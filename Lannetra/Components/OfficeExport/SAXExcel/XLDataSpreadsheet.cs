/*
 * Streams the sheetData element in pieces instead of writing one prebuilt element. WriteSheetData
 * opens the element, runs the title, header and data-cell hooks in that order, then closes it.
 * Subclasses emit their rows between the start and end calls, so title rows always come before
 * header and data rows.
 */
using Lannetra.Components.OfficeExport.SAXExcel.Elements;

namespace Lannetra.Components.OfficeExport.SAXExcel
{
    internal class XLDataSpreadsheet : XLSpreadsheet
    {
        public XLCellFormat TitleCellFormat { get; set; }
        public XLCellFormat HeaderCellFormat { get; set; }
        public XLCellFormat DataCellFormat { get; set; }

        protected override void WriteSheetData()
        {
            Writer.StartSheetData();
            WriteTitle();
            WriteHeader();
            WriteDataCells();
            Writer.EndSheetData();
        }

        protected virtual void WriteTitle()
        {
            //implemented in inherited classes.
        }

        protected virtual void WriteHeader()
        {
            //implemented in inherited classes.
        }

        protected virtual void WriteDataCells()
        {
            //implemented in inherited classes.
        }
    }
}
