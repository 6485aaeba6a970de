/*
 * Writes a single-sheet .xlsx file in streaming (SAX) mode. WriteSaxDocument creates the package
 * and lets XLSpreadsheetDocument set up the workbook, worksheet and styles parts. It then opens an
 * OpenXmlWriter on the one worksheet part and calls one virtual Write method per worksheet child,
 * most of which write a prebuilt element from XLSpreadsheetElements. Finally it registers the
 * sheet in the workbook under SheetName. Subclasses customize the output by overriding these
 * hooks, which can only work while Writer is set, that is, inside WriteSaxDocument.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Lannetra.Components.OfficeExport.SAXExcel
{
    internal class XLSpreadsheet
    {
        protected XLSpreadsheetDocument _SpreadsheetDocument;
        protected XLWriter Writer;
        protected XLSpreadsheetElements SheetElements;

        public XLSpreadsheet()
        {
            SheetName = "Tabelle1";

            // The element templates are created once per instance, so changes made to
            // SheetElements before WriteSaxDocument runs, such as columns or header/footer text,
            // end up in the file.
            SheetElements = new XLSpreadsheetElements();
        }

        #region general generation properties

        public string SheetName { get; set; }

        #endregion

        public virtual void WriteSaxDocument(string fileName)
        {
            using (var spreadSheetDocument = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                _SpreadsheetDocument = new XLSpreadsheetDocument(spreadSheetDocument);

                _SpreadsheetDocument.InitializeWorkbook();

                // InitializeWorkbook has added exactly one worksheet part, so First() is the part
                // that is streamed here and registered below.
                using (var writer = DocumentFormat.OpenXml.OpenXmlWriter.Create(spreadSheetDocument.WorkbookPart.WorksheetParts.First()))
                {
                    Writer = new XLWriter(writer);
                    // This runs before the worksheet element is opened, with Writer and
                    // _SpreadsheetDocument already set, so subclasses can prepare state before any
                    // output.
                    PreWriteOperations();
                    // The calls below follow the child order that the worksheet schema prescribes;
                    // moving one produces a file that spreadsheet applications reject or repair.
                    Writer.StartWorksheet();
                    WriteSheetProperties();
                    WriteSheetDimensions();
                    WriteSheetViews();
                    WriteSheetFormatProperties();
                    WriteColumns();
                    WriteSheetData();
                    WritePrintOptions();
                    WritePageMargins();
                    WritePageSetup();
                    WriteHeaderFooter();
                    WriteTableParts();
                    Writer.EndWorksheet();
                    Writer.Close();
                    Writer = null;
                }

                // The sheet is registered only after the worksheet writer has been disposed. Both
                // fields are then cleared, so a hook called outside this method finds them null.
                _SpreadsheetDocument.AddSheet(spreadSheetDocument.WorkbookPart.WorksheetParts.First(), SheetName);
                _SpreadsheetDocument = null;
            }
        }

        protected virtual void PreWriteOperations()
        {
        }

        protected virtual void WriteSheetProperties()
        {
            Writer.WriteElement(SheetElements.SheetProperties);
        }

        protected virtual void WriteSheetDimensions()
        {
            // we cannot use Sax for this element, because we need it to be at first and cannot use prepend in sax mode.
            // easy solution - just dont write it (wont be necessary)
        }

        protected virtual void WriteSheetViews()
        {
            Writer.WriteElement(SheetElements.SheetViews);
        }

        protected virtual void WriteSheetFormatProperties()
        {
            Writer.WriteElement(SheetElements.SheetFormatProperties);
        }

        protected virtual void WriteColumns()
        {
            // An empty cols element is not valid in a worksheet, so it is written only when column
            // definitions were added.
            if (SheetElements.Columns.HasChildren)
                Writer.WriteElement(SheetElements.Columns);
        }

        protected virtual void WriteSheetData()
        {
            Writer.WriteElement(SheetElements.SheetData);
        }

        protected virtual void WritePrintOptions()
        {
            Writer.WriteElement(SheetElements.PrintOptions);
        }

        protected virtual void WritePageMargins()
        {
            Writer.WriteElement(SheetElements.PageMargins);
        }

        protected virtual void WritePageSetup()
        {
            Writer.WriteElement(SheetElements.PageSetup);
        }

        protected virtual void WriteHeaderFooter()
        {
            Writer.WriteElement(SheetElements.HeaderFooter);
        }

        protected virtual void WriteTableParts()
        {
            Writer.WriteElement(SheetElements.TableParts);
        }
    }
}
