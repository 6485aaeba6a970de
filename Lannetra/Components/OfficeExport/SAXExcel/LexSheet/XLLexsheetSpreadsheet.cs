/*
 * Turns a LexSheetData into a worksheet by overriding the write steps of XLDataSpreadsheet.
 * Preparation builds the column formats, sorts the rows, applies page settings, builds the shared
 * header style and computes column widths. Writing then emits column definitions, an optional
 * freeze, and the sheet data as title row, header row and data rows. Data rows are measured by
 * LexsheetDataColumnWidthCalculator and written by LexsheetDataWriter, and both share the
 * _columnFormats built here.
 */
using System;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
    internal class XLLexsheetSpreadsheet : XLDataSpreadsheet
    {
        readonly LexSheetData _sheetData;
        /// <summary>
        /// Per-column formats and widths, created in PreWriteOperations, widened by the width
        /// calculation and read by WriteColumnProperties.
        /// </summary>
        ColumnFormats _columnFormats;

        /// <summary>
        /// Header style shared by every header cell.
        /// </summary>
        private IXLCellFormat _headerCellFormat;

        public XLLexsheetSpreadsheet(LexSheetData sheetData)
        {
            _sheetData = sheetData;
        }

        protected override void PreWriteOperations()
        {
            // Column formats come first because the width calculation and the data writer both
            // depend on them.
            _columnFormats = new ColumnFormats(_SpreadsheetDocument.Styles);
            _columnFormats.SetColumnAttributes(
                _SpreadsheetDocument.Styles.DefaultCellFormat, _sheetData.ColumnAttributes);

            // Rows are sorted before widths are measured and cells are written, so both see the
            // final row order.
            _sheetData.SortRowDataList();

            SetupSheetElements();
            // Must precede AdjustToColumnWidth, which reads _headerCellFormat; that field stays
            // null until this call.
            SetupCellFormats();
            AdjustToColumnWidth();
        }

        private void SetupCellFormats()
        {
            DocumentFormat.OpenXml.Spreadsheet.Fill fill = new DocumentFormat.OpenXml.Spreadsheet.Fill
            {
                PatternFill = new DocumentFormat.OpenXml.Spreadsheet.PatternFill
                {
                    PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid,
                    ForegroundColor = new DocumentFormat.OpenXml.Spreadsheet.ForegroundColor
                    {
                        Rgb = new DocumentFormat.OpenXml.HexBinaryValue("FFC0C0C0")
                    },
                    BackgroundColor = new DocumentFormat.OpenXml.Spreadsheet.BackgroundColor
                    {
                        Rgb = new DocumentFormat.OpenXml.HexBinaryValue("FFC0C0C0")
                    }
                }
            };
            XLFill xlFill = new XLFill(_SpreadsheetDocument.Styles.Fills, fill);

            // Starts from the default font so that header cells differ only in being bold. If the
            // clone is not a Font, a plain new Font is used instead.
            DocumentFormat.OpenXml.Spreadsheet.Font font =
                _SpreadsheetDocument.Styles.DefaultFont.Font.Clone() as DocumentFormat.OpenXml.Spreadsheet.Font
                ??
                new DocumentFormat.OpenXml.Spreadsheet.Font();
            font.Bold = new DocumentFormat.OpenXml.Spreadsheet.Bold();

            IXLCellFormat headerCellFormat = _SpreadsheetDocument.Styles.DefaultCellFormat.Clone();
            headerCellFormat.Fill = xlFill;
            headerCellFormat.Font = new XLFont(_SpreadsheetDocument.Styles.Fonts, font);

            DocumentFormat.OpenXml.Spreadsheet.Alignment alignment =
                new DocumentFormat.OpenXml.Spreadsheet.Alignment
                {
                    Horizontal = DocumentFormat.OpenXml.Spreadsheet.HorizontalAlignmentValues.Center
                };
            headerCellFormat.Alignment = alignment;

            // Format code "@" is the text format, so header values are shown as entered and not
            // reinterpreted as numbers or dates.
            var numberingFormat = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat
            {
                FormatCode = "@"
            };

            XLNumberingFormat xlNumberingFormat =
                new XLNumberingFormat(_SpreadsheetDocument.Styles.NumberingFormats, numberingFormat);
            xlNumberingFormat.Append();
            headerCellFormat.NumberingFormat = xlNumberingFormat;

            _headerCellFormat = headerCellFormat;
        }

        private void SetupSheetElements()
        {
            // Nothing is fitted to the page unless PagesWide is positive; e.g. PagesWide 2 sets
            // FitToPage and FitToWidth 2.
            if (_sheetData.PagesWide != null && _sheetData.PagesWide > 0)
            {
                SheetElements.SheetProperties.PageSetupProperties = new DocumentFormat.OpenXml.Spreadsheet.PageSetupProperties()
                { FitToPage = _sheetData.PagesWide.Value >= 1 };
                SheetElements.PageSetup.FitToWidth = Convert.ToUInt32(_sheetData.PagesWide.Value);
                // A FitToHeight of 0 leaves the number of pages tall unrestricted, so only the
                // width is fitted.
                SheetElements.PageSetup.FitToHeight = 0U;
            }

            if (_sheetData.PageOrientation != null)
            {
                SheetElements.PageSetup.Orientation = PageOrientationCoverter.ToOpenXmlFormat(_sheetData.PageOrientation.Value);
            }

            SheetElements.LeftHeader = _sheetData.LeftHeader;
            SheetElements.LeftFooter = _sheetData.LeftFooter;
            SheetElements.RightFooter = _sheetData.RightFooter;
        }

        protected override void WriteColumns()
        {
            WriteColumnProperties();
        }

        protected override void WriteSheetViews()
        {
            if (_sheetData.FrozenRowNumber != null)
            {
                Writer.FreezeRows(_sheetData.FrozenRowNumber.Value);
            }
        }

        /// <summary>
        /// The title and header, when present, take the first one or two rows of the sheet, ahead
        /// of the data rows.
        /// </summary>
        protected override void WriteSheetData()
        {
            Writer.StartSheetData();
            WriteTitle();
            WriteHeader();
            WriteDataCells();
            Writer.EndSheetData();
        }

        protected override void WriteTitle()
        {
            if (_sheetData.Title == null)
            {
                return;
            }

            Writer.StartRow();
            XLCell titleCell = new XLCell(_SpreadsheetDocument.Styles.CellFormatCache);
            XLFont titleFont = _SpreadsheetDocument.Styles.DefaultFont.Clone();

            // Font size is Title.Size in points; bold is only added when IsBold is set.
            titleFont.Font.FontSize = new DocumentFormat.OpenXml.Spreadsheet.FontSize
            {
                Val = DocumentFormat.OpenXml.DoubleValue.FromDouble(_sheetData.Title.Size)
            };

            if (_sheetData.Title.IsBold)
            {
                titleFont.Font.Bold = new DocumentFormat.OpenXml.Spreadsheet.Bold();
            }

            IXLCellFormat titleStyle = _SpreadsheetDocument.Styles.DefaultCellFormat.Clone();
            titleStyle.Font = titleFont;
            titleStyle.CellFormat.Alignment =
                new DocumentFormat.OpenXml.Spreadsheet.Alignment
                {
                    Horizontal = XLAlignmentConverter.ToOpenDocumentAlignment(_sheetData.Title.HorizontalAlignment)
                };
            titleCell.CellFormat = titleStyle;
            titleCell.Value = _sheetData.Title.Title;
            Writer.WriteCell(titleCell);
            Writer.EndRow();
        }

        protected override void WriteHeader()
        {
            if (!_sheetData.IsHeaderSet)
            {
                return;
            }

            Writer.StartRow();
            // One XLCell is reused for every header column. The shared header style and the next
            // header value are set before each write.
            XLCell xlCell = new XLCell(_SpreadsheetDocument.Styles.CellFormatCache);
            for (int i = 0; i < _sheetData.HeaderColumnCount; i++)
            {
                xlCell.CellFormat = _headerCellFormat;
                xlCell.Value = _sheetData.HeaderData[i];
                Writer.WriteCell(xlCell);
            }
            Writer.EndRow();
        }

        protected override void WriteDataCells()
        {
            IDataIterator lexsheetDataWriter = new LexsheetDataWriter(_SpreadsheetDocument, _sheetData, _columnFormats, Writer);
            lexsheetDataWriter.IterateAndProcessData();
        }

        private void WriteColumnProperties()
        {
            // With no column formats no cols element is written at all, and the sheet keeps
            // default column widths.
            if (_columnFormats.ColumnCount == 0)
            {
                return;
            }
            DocumentFormat.OpenXml.Spreadsheet.Columns columns = new DocumentFormat.OpenXml.Spreadsheet.Columns();
            Writer.Writer.WriteStartElement(columns);

            for (int i = 0; i < _columnFormats.ColumnCount; i++)
            {
                IXLCellFormat columnFormat = _SpreadsheetDocument.Styles.DefaultCellFormat.Clone();
                columnFormat.CellFormat.Alignment = new DocumentFormat.OpenXml.Spreadsheet.Alignment();
                // Each column gets its own col element whose Min and Max are the one-based column,
                // e.g. index 0 gives Min = Max = 1. The style id comes from a clone of the default
                // cell format with an empty alignment.
                DocumentFormat.OpenXml.Spreadsheet.Column column = new DocumentFormat.OpenXml.Spreadsheet.Column
                {
                    Style = Convert.ToUInt32(columnFormat.Id),
                    Min = Convert.ToUInt32(i + 1),
                    BestFit = true,
                    CustomWidth = true
                };
                column.Max = column.Min;
                column.Width = ColumnWidth(i);
                Writer.Writer.WriteElement(column);
            }
            Writer.Writer.WriteEndElement();
        }

        /// <summary>
        /// Returns the width from the column formats when it is positive, otherwise the standard
        /// width constant, so a zero or unset width never reaches the file.
        /// </summary>
        private double ColumnWidth(int i)
        {
            const double standardColumnWidth = 9.140625;

            double width;

            if (_columnFormats.GetColumnWidth(i) > 0) width = _columnFormats.GetColumnWidth(i);
            else width = standardColumnWidth;
            return width;
        }

        /// <summary>
        /// Measures the data rows first, then widens each auto-fit column whose header text is
        /// wider than its data. For example, a measured width of 8 with a header width of 12
        /// becomes 12, while a width of 15 stays 15.
        /// </summary>
        private void AdjustToColumnWidth()
        {
            DetermineAllColumnsToAdjustWidth();

            IDataIterator lexsheetDataColumnWidthCalculator = new LexsheetDataColumnWidthCalculator(_SpreadsheetDocument, _sheetData, _columnFormats);
            lexsheetDataColumnWidthCalculator.IterateAndProcessData();

            // The loop runs only over header columns, so nothing is widened here when no header is
            // set. Column numbers in ColumnsToAdjustToContents are compared with this zero-based
            // index.
            for (int i = 0; i < _sheetData.HeaderColumnCount; i++)
            {
                if (!_sheetData.ColumnsToAdjustToContents.Contains(i)) continue;
                XLFont headerFont = _headerCellFormat.Font ?? _SpreadsheetDocument.Styles.DefaultFont;
                // Header entries of auto-fit columns are converted with ToString, so they must not
                // be null.
                double headerTitleWidth = XLCell.GetStringWidth(_sheetData.HeaderData[i].ToString(), headerFont.Font);
                if (_columnFormats.GetColumnWidth(i) >= headerTitleWidth) continue;
                _columnFormats.SetColumnWidth(i, headerTitleWidth);
            }
        }

        /// <summary>
        /// Adds every column whose configured width equals AutoAdjustToWidth to the auto-fit list
        /// and skips columns already present. This changes the list held by LexSheetData itself.
        /// </summary>
        private void DetermineAllColumnsToAdjustWidth()
        {
            foreach (ColumnInfo columnAttribute in _sheetData.ColumnAttributes)
            {
                // An exact comparison, so only a width of exactly zero selects auto-fit, which
                // includes a ColumnInfo whose Width was never set.
                if (columnAttribute.Width != ColumnInfo.AutoAdjustToWidth) continue;
                if (!_sheetData.ColumnsToAdjustToContents.Contains(columnAttribute.ColumnNumber))
                {
                    _sheetData.ColumnsToAdjustToContents.Add(columnAttribute.ColumnNumber);
                }
            }
        }
    }
}
