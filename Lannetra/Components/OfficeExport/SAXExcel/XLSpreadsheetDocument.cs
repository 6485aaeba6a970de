/*
 * Wraps the Open XML SpreadsheetDocument to build the workbook skeleton and register sheets.
 * InitializeWorkbook must run first: it adds the workbook part, one empty worksheet part and the
 * styles through XLStylesheet. AddSheet then links a worksheet part into the workbook's sheet list
 * under a name, creating the list on first use, and saves the workbook.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Lannetra.Components.OfficeExport.SAXExcel
{
    internal class XLSpreadsheetDocument
    {
        private SpreadsheetDocument _spreadsheet;
        /// <summary>
        /// Holds the next sheetId to assign. It starts at 1 and grows by one with each AddSheet
        /// call, so ids stay unique within one document.
        /// </summary>
        private UInt32Value _sheetId = 1;

        public XLSpreadsheetDocument(SpreadsheetDocument spreadSheetDocument)
        {
            _spreadsheet = spreadSheetDocument;
            // Styles is created here but only filled when InitializeWorkbook calls Initialize,
            // after the workbook part exists.
            Styles = new XLStylesheet(_spreadsheet);
        }

        public XLStylesheet Styles { get; private set; }
        public SpreadsheetDocument SpreadsheetDocument { get { return _spreadsheet; } }

        public void InitializeWorkbook()
        {
            _spreadsheet.AddWorkbookPart();
            _spreadsheet.WorkbookPart.Workbook = new Workbook();

            InitializeWorksheetPart();
            InitializeWorkbookStylePart();
        }

        public void AddSheet(WorksheetPart worksheetPart, string name)
        {
            var sheets = _spreadsheet.WorkbookPart.Workbook.GetFirstChild<Sheets>();
            if (sheets == null)
            {
                sheets = new Sheets();
                _spreadsheet.WorkbookPart.Workbook.AppendChild(sheets);
            }

            var sheets2 = _spreadsheet.WorkbookPart.Workbook.GetFirstChild<Sheets>();
            sheets2.AppendChild(new Sheet
                {
                    Id = _spreadsheet.WorkbookPart.GetIdOfPart(worksheetPart),
                    SheetId = _sheetId++,
                    Name = name
                });

            _spreadsheet.WorkbookPart.Workbook.Save();
        }

        private void InitializeWorkbookStylePart()
        {
            Styles.Initialize();

        }

        private void InitializeWorksheetPart()
        {
            _spreadsheet.WorkbookPart.AddNewPart<WorksheetPart>();
        }
    }
}
