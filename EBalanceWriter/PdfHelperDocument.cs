/*
 * Builds a PDF report with MigraDocCore. OpenDocument creates the document and its first section,
 * with page setup, a title header and a page-numbered footer; the Add methods then append
 * paragraphs, tables, bookmarks and links to the last section. Tables are built in steps:
 * CreateTable stores a pending table and its column count in fields, AddRow or AddSimpleRow fill
 * it, and AddTable attaches it to the section. OpenDocument must come first, since the Add methods
 * use the document without checking it for null. Save renders the object model to a PDF file, and
 * Show opens a file through the Windows shell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using EBalanceData.Common;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using Orientation = MigraDocCore.DocumentObjectModel.Orientation;
using BorderStyle = MigraDocCore.DocumentObjectModel.BorderStyle;
using TabAlignment = MigraDocCore.DocumentObjectModel.TabAlignment;

namespace EBalanceWriter
{
    public class PdfHelperDocument
    {
        /// <summary>
        /// Document being built; null until OpenDocument, and while null GetContentWidth returns 0
        /// and Save writes nothing.
        /// </summary>
        private Document _pdfDoc;
        /// <summary>
        /// Table under construction between CreateTable and AddTable; the row methods do nothing
        /// while it is null.
        /// </summary>
        private Table _pdfTable;
        /// <summary>
        /// Column count of the pending table; the row methods drop texts at or beyond this index.
        /// </summary>
        private int _pdfColumns;

        #region Create initial Document

        /// <summary>
        /// Attaches a one-column table holding the report title, with a thin rule below it, as the
        /// primary header of the last section, so it repeats on every page of that section. Its
        /// width comes from GetContentWidth, which reads DefaultPageSetup, so the default setup
        /// must already match the section's orientation.
        /// </summary>
        private void AddPageHeader()
        {
            // Kopfzeile der ersten Seite
            Table tabHeader = new Table();
            tabHeader.LeftPadding = Unit.FromMillimeter(0);
            tabHeader.RightPadding = Unit.FromMillimeter(0);
            tabHeader.TopPadding = Unit.FromMillimeter(0);
            tabHeader.BottomPadding = Unit.FromMillimeter(1);
            float widthContent = GetContentWidth();
            Column columnHeader = tabHeader.AddColumn(widthContent);
            columnHeader.Format.Alignment = ParagraphAlignment.Left;
            Row rowHeader = tabHeader.AddRow();
            rowHeader.Format.Font.Name = PdfHelperSettings.FontName;
            rowHeader.Format.Font.Size = Unit.FromPoint(8);
            rowHeader.Format.Font.Bold = true;
            rowHeader.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(0, 0, 0);
            rowHeader.Borders.Bottom.Width = Unit.FromMillimeter(0.20);
            // A missing title becomes an empty paragraph, so the header row and its rule still
            // appear.
            rowHeader.Cells[0].AddParagraph(CheckNullString(EBalanceData.BasicData.ReportTitle));
            _pdfDoc.LastSection.Headers.Primary.Add(tabHeader);
        }

        /// <summary>
        /// Footer of the last section: application name on the left, page number on the right, with
        /// a thin rule above.
        /// </summary>
        private void AddPageFooter()
        {
            // Fusszeile der ersten Seite
            Table tabFooter = new Table();
            tabFooter.LeftPadding = Unit.FromMillimeter(0);
            tabFooter.RightPadding = Unit.FromMillimeter(0);
            tabFooter.TopPadding = Unit.FromMillimeter(1);
            tabFooter.BottomPadding = Unit.FromMillimeter(0);
            float widthContent = GetContentWidth();
            // The page-number column is fixed at 30 mm and the name column takes the rest; for
            // portrait A4 with 20 and 15 mm margins that is 175 - 30 = 145 mm.
            float widthPage = (float)Unit.FromMillimeter(30);
            Column columnFooter1 = tabFooter.AddColumn(widthContent - widthPage);
            columnFooter1.Format.Alignment = ParagraphAlignment.Left;
            Column columnFooter2 = tabFooter.AddColumn(widthPage);
            columnFooter2.Format.Alignment = ParagraphAlignment.Right;
            Row rowFooter = tabFooter.AddRow();
            rowFooter.Format.Font.Name = PdfHelperSettings.FontName;
            rowFooter.Format.Font.Size = Unit.FromPoint(9);
            rowFooter.Format.Font.Bold = true;
            rowFooter.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(0, 0, 0);
            rowFooter.Borders.Top.Width = Unit.FromMillimeter(0.20);
            rowFooter.Cells[0].AddParagraph(CheckNullString(EBalanceData.BasicData.Application));
            Cell cellPage = rowFooter.Cells[1];
            Paragraph paragraphPage = new Paragraph();
            // The page field is filled in per page at render time.
            paragraphPage.AddPageField();
            cellPage.Add(paragraphPage);
            _pdfDoc.LastSection.Footers.Primary.Add(tabFooter);
        }

        /// <summary>
        /// Returns the printable width in points: page width minus the left and right margins of
        /// the default page setup. In landscape the page height is used as the width instead.
        /// Example: A4 portrait, 210 mm minus 20 and 15 mm gives 175 mm; landscape gives 297 - 35 =
        /// 262 mm. Returns 0 before OpenDocument.
        /// </summary>
        private float GetContentWidth()
        {
            float width = 0;
            if (_pdfDoc != null)
            {
                width = (float)_pdfDoc.DefaultPageSetup.PageWidth;
                if (_pdfDoc.DefaultPageSetup.Orientation == Orientation.Landscape)
                {
                    width = (float)_pdfDoc.DefaultPageSetup.PageHeight;
                }
                width -= (float)_pdfDoc.DefaultPageSetup.RightMargin;
                width -= (float)_pdfDoc.DefaultPageSetup.LeftMargin;
            }
            return width;
        }

        /// <summary>
        /// Creates the document with its metadata and a first section. The default page setup is
        /// set before the section is added because the header and footer widths are computed from
        /// it; the section gets the same setup so its pages render in the chosen orientation.
        /// </summary>
        public void OpenDocument(string title, string author, bool orientationPortrait)
        {
            _pdfDoc = new Document();
            _pdfDoc.Info.Title = title;
            _pdfDoc.Info.Subject = title;
            _pdfDoc.Info.Author = author;
            SetPageSetup(_pdfDoc.DefaultPageSetup, orientationPortrait);
            Section sectionPage = _pdfDoc.AddSection();
            SetPageSetup(sectionPage.PageSetup, orientationPortrait);
            // One header and footer for all pages, and page numbering starting at 1 for this first
            // section.
            sectionPage.PageSetup.OddAndEvenPagesHeaderFooter = false;
            sectionPage.PageSetup.StartingNumber = 1;
            AddPageHeader();
            AddPageFooter();
        }

        /// <summary>
        /// Applies A4, the orientation and all margins from PdfHelperSettings to the given setup;
        /// used both for the document default and for each section.
        /// </summary>
        private static void SetPageSetup(PageSetup pageSetup, bool orientationPortrait)
        {
            pageSetup.Orientation = orientationPortrait ? Orientation.Portrait : Orientation.Landscape;
            pageSetup.PageFormat = PageFormat.A4;
            pageSetup.LeftMargin = PdfHelperSettings.MarginLeft;
            pageSetup.RightMargin = PdfHelperSettings.MarginRight;
            pageSetup.TopMargin = PdfHelperSettings.MarginTop;
            pageSetup.BottomMargin = PdfHelperSettings.MarginBottom;
            pageSetup.HeaderDistance = PdfHelperSettings.MarginHeader;
            pageSetup.FooterDistance = PdfHelperSettings.MarginFooter;
        }

        #endregion

        /// <summary>
        /// Discards a table that was created but not yet added; the document itself stays and can
        /// still be saved.
        /// </summary>
        public void CloseDocument()
        {
            _pdfTable = null;
        }

        /// <summary>
        /// Renders the document and writes it to fileName, replacing any existing file. An empty
        /// name returns without doing anything. Only IOException is caught and shown in a message
        /// box, for example when the file is locked by another program; other exceptions reach the
        /// caller.
        /// </summary>
        public void Save(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            try
            {
                // The old file is removed before rendering, so a delete that fails on a locked
                // file is reported through the IOException handler.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                if (_pdfDoc != null)
                {
                    // The true argument selects Unicode text encoding for the rendered PDF.
                    PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer(true);
                    if (pdfRenderer != null)
                    {
                        pdfRenderer.Document = _pdfDoc;
                        pdfRenderer.RenderDocument();
                        pdfRenderer.PdfDocument.Save(fileName);
                    }
                }
            }
            catch (IOException ex)
            {
                EBalanceCommon.Controls.CustomMessageBox.Show("Die Datei " + fileName + " kann nicht gespeichert werden!\n" + ex.Message, EBalanceData.FilesManager.GetApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Windows 8 reports NT version 6.2, so 6.1 gives false while 6.2 and 10.0 give true.
        /// </summary>
        private static bool IsWindows8OrNewer()
        {
            OperatingSystem os = System.Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && (os.Version.Major > 6 || (os.Version.Major == 6 && os.Version.Minor >= 2));
        }

        /// <summary>
        /// Opens fileName in the program associated with its type by starting explorer.exe with the
        /// path as argument. Empty names are ignored. Any exception from starting the process is
        /// shown in a message box instead of reaching the caller.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static void Show(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            // Bugfix Window-8: Process beendet sich immer erfolgreich, egal ob Datei existiert oder nicht!
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.CreateNoWindow = false;
            psi.UseShellExecute = true;
            psi.FileName = "explorer.exe";
            // Quoting keeps a path with spaces together as one argument.
            psi.Arguments = fileName.Quoted();
            psi.WindowStyle = ProcessWindowStyle.Maximized;

            try
            {
                using (Process exeProcess = Process.Start(psi))
                {
                    // A null process is reported only before Windows 8; from Windows 8 on no
                    // message is shown for this case.
                    if (exeProcess == null)
                    {
                        if (!IsWindows8OrNewer())
                        {
                            EBalanceCommon.Controls.CustomMessageBox.Show("Die Datei " + fileName + " kann nicht geöffnet werden!", EBalanceData.FilesManager.GetApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EBalanceCommon.Controls.CustomMessageBox.Show("Die Datei " + fileName + " kann nicht geöffnet werden!\n" + ex.Message, EBalanceData.FilesManager.GetApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps null to an empty string; any non-empty text, including whitespace, is returned
        /// unchanged.
        /// </summary>
        public static string CheckNullString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }
            return text;
        }

        /// <summary>
        /// Normalizes line breaks to Environment.NewLine. On Windows, where NewLine is \r\n, the
        /// first replace folds each \r\n into \r and the second expands every \r back, so
        /// "a\rb\r\nc" becomes "a\r\nb\r\nc". A lone \n is left as it is. Null or empty input
        /// returns an empty string.
        /// </summary>
        public static string CheckNewLine(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                text = text.Replace(Environment.NewLine, "\r");
                text = text.Replace("\r", Environment.NewLine);
            }
            return CheckNullString(text);
        }

        /// <summary>
        /// Starts a new section with its own orientation, header and footer. The default page setup
        /// is switched first, so GetContentWidth and every later width calculation, including
        /// tables, follow the new orientation.
        /// </summary>
        public void AddPage(bool orientationPortrait)
        {
            SetPageSetup(_pdfDoc.DefaultPageSetup, orientationPortrait);
            Section sectionPage = _pdfDoc.AddSection();
            SetPageSetup(sectionPage.PageSetup, orientationPortrait);
            AddPageHeader();
            AddPageFooter();
        }

        /// <summary>
        /// Adds a bold 11 pt title to the last section and, only when textSubtitle is non-empty, an
        /// italic 11 pt subtitle below it; both have 2 mm of space above and below.
        /// </summary>
        public void AddTitle(string textTitle, string textSubtitle)
        {
            Section sectionPage = _pdfDoc.LastSection;
            Paragraph paragraph = sectionPage.AddParagraph(CheckNullString(textTitle));
            paragraph.Format.Font.Name = PdfHelperSettings.FontName;
            paragraph.Format.Font.Size = Unit.FromPoint(11);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(0, 0, 0);
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            paragraph.Format.LeftIndent = Unit.FromMillimeter(0);
            paragraph.Format.RightIndent = Unit.FromMillimeter(0);
            paragraph.Format.SpaceBefore = Unit.FromMillimeter(2);
            paragraph.Format.SpaceAfter = Unit.FromMillimeter(2);

            if (!string.IsNullOrEmpty(textSubtitle))
            {
                Paragraph subtitle = sectionPage.AddParagraph(CheckNullString(textSubtitle));
                subtitle.Format.Font.Name = PdfHelperSettings.FontName;
                subtitle.Format.Font.Size = Unit.FromPoint(11);
                subtitle.Format.Font.Bold = false;
                subtitle.Format.Font.Italic = true;
                subtitle.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(0, 0, 0);
                subtitle.Format.Alignment = ParagraphAlignment.Left;
                subtitle.Format.LeftIndent = Unit.FromMillimeter(0);
                subtitle.Format.RightIndent = Unit.FromMillimeter(0);
                subtitle.Format.SpaceBefore = Unit.FromMillimeter(2);
                subtitle.Format.SpaceAfter = Unit.FromMillimeter(2);
            }
        }

        /// <summary>
        /// Adds a bold 9 pt paragraph; AddSmallLine is the same with regular weight.
        /// </summary>
        public void AddLine(string textLine)
        {
            Section sectionPage = _pdfDoc.LastSection;
            Paragraph paragraph = sectionPage.AddParagraph(CheckNullString(textLine));
            paragraph.Format.Font.Name = PdfHelperSettings.FontName;
            paragraph.Format.Font.Size = Unit.FromPoint(9);
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(0, 0, 0);
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            paragraph.Format.LeftIndent = Unit.FromMillimeter(0);
            paragraph.Format.RightIndent = Unit.FromMillimeter(0);
            paragraph.Format.SpaceBefore = Unit.FromMillimeter(2);
            paragraph.Format.SpaceAfter = Unit.FromMillimeter(1);
        }

        public void AddSmallLine(string textLine)
        {
            Section sectionPage = _pdfDoc.LastSection;
            Paragraph paragraph = sectionPage.AddParagraph(CheckNullString(textLine));
            paragraph.Format.Font.Name = PdfHelperSettings.FontName;
            paragraph.Format.Font.Size = Unit.FromPoint(9);
            paragraph.Format.Font.Bold = false;
            paragraph.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(0, 0, 0);
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            paragraph.Format.LeftIndent = Unit.FromMillimeter(0);
            paragraph.Format.RightIndent = Unit.FromMillimeter(0);
            paragraph.Format.SpaceBefore = Unit.FromMillimeter(2);
            paragraph.Format.SpaceAfter = Unit.FromMillimeter(1);
        }

        /// <summary>
        /// Adds a gray label-value line using tab stops. The first tab moves to indentFirst mm,
        /// where the label is written with a colon appended. The second tab moves to indentSecond
        /// mm, left-aligned, or, when indentSecond is 0 or less, to the right margin with the value
        /// right-aligned. Example: indentFirst 5 and indentSecond 0 print "Name:" at 5 mm and the
        /// value flush with the right margin. An empty label still prints the colon.
        /// </summary>
        public void AddLine(string textFirst, string textSecond, int indentFirst, int indentSecond)
        {
            Section sectionPage = _pdfDoc.LastSection;
            Paragraph paragraph = sectionPage.AddParagraph();
            paragraph.Format.Font.Name = PdfHelperSettings.FontName;
            paragraph.Format.Font.Size = Unit.FromPoint(9);
            paragraph.Format.Font.Bold = false;
            paragraph.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(96, 96, 96);
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            paragraph.Format.LeftIndent = Unit.FromMillimeter(0);
            paragraph.Format.RightIndent = Unit.FromMillimeter(0);
            paragraph.Format.SpaceBefore = Unit.FromMillimeter(0);
            paragraph.Format.SpaceAfter = Unit.FromMillimeter(0.2);
            paragraph.Format.AddTabStop(Unit.FromMillimeter(indentFirst), TabAlignment.Left);
            if (indentSecond > 0)
            {
                paragraph.Format.AddTabStop(Unit.FromMillimeter(indentSecond), TabAlignment.Left);
            }
            else
            {
                // GetContentWidth is already in points and converts directly to a Unit, so this
                // stop lies on the right margin.
                paragraph.Format.AddTabStop(GetContentWidth(), TabAlignment.Right);
            }
            paragraph.AddTab();
            paragraph.AddText(CheckNullString(textFirst) + ":");
            paragraph.AddTab();
            paragraph.AddText(CheckNullString(textSecond));
        }

        /// <summary>
        /// Draws a thin gray horizontal rule across the content width as the top border of an empty
        /// paragraph.
        /// </summary>
        public void AddDivider()
        {
            Section sectionPage = _pdfDoc.LastSection;
            Paragraph paragraph = sectionPage.AddParagraph();
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.Format.LeftIndent = Unit.FromMillimeter(0);
            paragraph.Format.RightIndent = Unit.FromMillimeter(0);
            paragraph.Format.SpaceBefore = Unit.FromMillimeter(1);
            paragraph.Format.SpaceAfter = Unit.FromMillimeter(1);
            // Clearing first leaves the top edge as the only visible border.
            paragraph.Format.Borders.ClearAll();
            paragraph.Format.Borders.Top.Color = new MigraDocCore.DocumentObjectModel.Color(96, 96, 96);
            paragraph.Format.Borders.Top.Style = BorderStyle.Single;
            paragraph.Format.Borders.Top.Width = Unit.FromMillimeter(0.1);
        }

        /// <summary>
        /// Places a bookmark target in an empty paragraph at the current position; AddHyperlink
        /// entries refer to it by the same name. Empty names add nothing.
        /// </summary>
        public void AddBookmark(string bookmarkName)
        {
            Section sectionPage = _pdfDoc.LastSection;
            if (!string.IsNullOrEmpty(bookmarkName))
            {
                Paragraph paragraph = sectionPage.AddParagraph();
                paragraph.AddBookmark(bookmarkName);
            }
        }

        /// <summary>
        /// Adds a table-of-contents style entry: the text, a dotted leader to a right-aligned tab
        /// at the margin, and the page number of the bookmark, the whole line linking to that
        /// bookmark. bookmarkName has to match a name passed to AddBookmark for the link and page
        /// reference to resolve.
        /// </summary>
        public void AddHyperlink(string bookmarkName, string hyperlinkText)
        {
            Section sectionPage = _pdfDoc.LastSection;
            Paragraph paragraph = sectionPage.AddParagraph();
            paragraph.Format.Font.Name = PdfHelperSettings.FontName;
            paragraph.Format.Font.Size = Unit.FromPoint(9);
            paragraph.Format.Font.Bold = false;
            paragraph.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(32, 32, 32);
            paragraph.Format.Alignment = ParagraphAlignment.Left;
            paragraph.Format.LeftIndent = Unit.FromMillimeter(0);
            paragraph.Format.RightIndent = Unit.FromMillimeter(0);
            paragraph.Format.SpaceBefore = Unit.FromMillimeter(0);
            paragraph.Format.SpaceAfter = Unit.FromMillimeter(4);
            paragraph.Format.Borders.ClearAll();
            paragraph.Format.AddTabStop(GetContentWidth(), TabAlignment.Right, TabLeader.Dots);
            Hyperlink hyperlink = paragraph.AddHyperlink(bookmarkName);
            // The tab character jumps to the dotted tab stop, so the page number lands on the
            // right margin.
            hyperlink.AddText(CheckNullString(hyperlinkText) + "\t");
            hyperlink.AddPageRefField(bookmarkName);
        }

        /// <summary>
        /// Adds a small vertical gap; the 2 pt font keeps the empty paragraph's own height minimal,
        /// leaving mostly the 1 mm spacing above and below.
        /// </summary>
        public void AddSeparator()
        {
            Section sectionPage = _pdfDoc.LastSection;
            Paragraph paragraph = sectionPage.AddParagraph("");
            paragraph.Format.Font.Size = Unit.FromPoint(2);
            paragraph.Format.LeftIndent = Unit.FromMillimeter(0);
            paragraph.Format.RightIndent = Unit.FromMillimeter(0);
            paragraph.Format.SpaceBefore = Unit.FromMillimeter(1);
            paragraph.Format.SpaceAfter = Unit.FromMillimeter(1);
        }

        /// <summary>
        /// Creates a table holding only one header row (level -2: dark shading, bold text) and adds
        /// it at once, so data rows go into a separate table that the caller starts with
        /// CreateTable.
        /// </summary>
        public void AddTableHeader(float[] columnsWidth, string[] textColumns)
        {
            CreateTable(columnsWidth);
            AddRow(textColumns, -2);
            AddTable();
        }

        /// <summary>
        /// Starts a pending table with one column per entry of columnsWidth, given in millimeters.
        /// A negative width right-aligns the column and uses the absolute value; a zero width marks
        /// the column that receives the remaining content width. Example: portrait A4 with 175 mm
        /// content and widths {0, -25, -25} gives columns of 125, 25 and 25 mm, the last two
        /// right-aligned. The caller's array is overwritten with the final widths in points. A null
        /// array leaves any earlier pending table in place.
        /// </summary>
        public void CreateTable(params float[] columnsWidth)
        {
            if (columnsWidth == null)
            {
                return;
            }
            _pdfTable = new Table();
            _pdfTable.Format.SpaceAfter = Unit.FromMillimeter(1);
            _pdfTable.Format.SpaceBefore = Unit.FromMillimeter(1);
            _pdfTable.TopPadding = Unit.FromMillimeter(0.2);
            _pdfTable.BottomPadding = Unit.FromMillimeter(0.2);
            _pdfTable.LeftPadding = 0;
            _pdfTable.RightPadding = 0;
            float contentWidth = GetContentWidth();
            List<ParagraphAlignment> align = new List<ParagraphAlignment>();
            int dynamicColumn = -1;
            int countColumns = columnsWidth.Length;
            for (int i = 0; i < countColumns; i++)
            {
                // Converted to points before the checks; the sign carries through the conversion.
                float columnWidth = (float)Unit.FromMillimeter(columnsWidth[i]);
                align.Add(columnWidth < 0 ? ParagraphAlignment.Right : ParagraphAlignment.Left);
                // If several widths are zero, the last one gets the remainder and the others keep
                // zero width.
                if (columnWidth == 0)
                {
                    dynamicColumn = i;
                }
                columnsWidth[i] = Math.Abs(columnWidth);
                contentWidth -= columnsWidth[i];
            }

            if (dynamicColumn != -1)
            {
                columnsWidth[dynamicColumn] = contentWidth;
            }
            for (int i = 0; i < countColumns; i++)
            {
                Column tableColumn = _pdfTable.AddColumn();
                tableColumn.Width = columnsWidth[i];
                tableColumn.Format.Alignment = align[i];
            }
            // Stored so the row methods can skip texts beyond the defined columns.
            _pdfColumns = countColumns;
        }

        /// <summary>
        /// Appends the pending table to the last section and clears it, so rows added afterwards
        /// are ignored until CreateTable runs again. Does nothing without a pending table.
        /// </summary>
        public void AddTable()
        {
            if (_pdfTable != null)
            {
                _pdfDoc.LastSection.Add(_pdfTable);
                _pdfTable = null;
                _pdfColumns = 0;
            }
        }

        /// <summary>
        /// Appends a row to the pending table, styled by level: -2 is a header with dark gray
        /// shading and bold text, -1 italic, 0 bold, 1 bold with light gray shading, above 1
        /// regular with a light gray bottom rule. Texts beyond the column count are dropped and
        /// missing ones leave cells empty; with no pending table or null texts nothing happens.
        /// </summary>
        public void AddRow(string[] textColumns, int level = 0)
        {
            if (_pdfTable == null)
            {
                return;
            }
            if (textColumns == null)
            {
                return;
            }
            Row row = _pdfTable.AddRow();
            if (level > 1)
            {
                Border borderBottom = new Border
                                          {
                                              Style = BorderStyle.Single,
                                              Color = new MigraDocCore.DocumentObjectModel.Color(233, 233, 233),
                                              Width = Unit.FromMillimeter(0.20)
                                          };
                row.Borders.Bottom = borderBottom;
            }
            if (level == 1)
            {
                row.Shading.Color = new MigraDocCore.DocumentObjectModel.Color(233, 233, 233);
            }
            if (level == -2)
            {
                row.Shading.Color = new MigraDocCore.DocumentObjectModel.Color(196, 196, 196);
            }
            int countColumns = textColumns.Length;
            for (int colNum = 0; colNum < countColumns; colNum++)
            {
                if (colNum < _pdfColumns)
                {
                    Cell cell = row.Cells[colNum];
                    cell.VerticalAlignment = VerticalAlignment.Top;
                    cell.Format.LeftIndent = Unit.FromMillimeter(PdfHelperSettings.CellPaddingLeft);
                    cell.Format.RightIndent = Unit.FromMillimeter(PdfHelperSettings.CellPaddingRight);
                    cell.Format.SpaceBefore = Unit.FromMillimeter(PdfHelperSettings.CellPaddingTop);
                    cell.Format.SpaceAfter = Unit.FromMillimeter(PdfHelperSettings.CellPaddingBottom);
                    // Only the first column is indented by level, 3 mm per level: level 2 gives
                    // the 1 mm padding plus 6 mm. Negative levels get no extra indent.
                    if ((colNum == 0) && (level >= 0))
                    {
                        cell.Format.LeftIndent += PdfHelperSettings.LevelWidth(level);
                    }
                    cell.Format.Font.Name = PdfHelperSettings.FontName;
                    cell.Format.Font.Size = Unit.FromPoint(8);
                    cell.Format.Font.Bold = false;
                    if ((level == -2) || (level == 0) || (level == 1))
                    {
                        cell.Format.Font.Bold = true;
                    }
                    cell.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(0, 0, 0);
                    cell.Format.Font.Italic = false;
                    if (level == -1)
                    {
                        cell.Format.Font.Italic = true;
                    }
                    cell.AddParagraph(CheckNullString(textColumns[colNum]));
                }
            }
        }

        /// <summary>
        /// Appends a row with visible grid borders, styled by rowType instead of level: Header gets
        /// medium gray shading, bold text and vertically centered cells, Summary gets light gray
        /// shading and bold text, other types stay plain. level only sets the first-column indent,
        /// as in AddRow. The same guards as AddRow apply.
        /// </summary>
        public void AddSimpleRow(string[] textColumns, int level, RowType rowType = RowType.None)
        {
            if (_pdfTable == null)
            {
                return;
            }
            if (textColumns == null)
            {
                return;
            }
            Row row = _pdfTable.AddRow();
            row.Borders.Visible = true;
            // Kopfzeile.
            if (rowType == RowType.Header)
            {
                row.Shading.Color = new MigraDocCore.DocumentObjectModel.Color(217, 217, 217);
            }
            // Summenzeile.
            if (rowType == RowType.Summary)
            {
                row.Shading.Color = new MigraDocCore.DocumentObjectModel.Color(233, 233, 233);
            }

            int countColumns = textColumns.Length;
            for (int colNum = 0; colNum < countColumns; colNum++)
            {
                if (colNum < _pdfColumns)
                {
                    Cell cell = row.Cells[colNum];
                    cell.VerticalAlignment = (rowType == RowType.Header) ? VerticalAlignment.Center : VerticalAlignment.Top;
                    cell.Format.LeftIndent = Unit.FromMillimeter(PdfHelperSettings.CellPaddingLeft);
                    cell.Format.RightIndent = Unit.FromMillimeter(PdfHelperSettings.CellPaddingRight);
                    cell.Format.SpaceBefore = Unit.FromMillimeter(PdfHelperSettings.CellPaddingTop);
                    cell.Format.SpaceAfter = Unit.FromMillimeter(PdfHelperSettings.CellPaddingBottom);
                    if ((colNum == 0) && (level >= 0))
                    {
                        cell.Format.LeftIndent += PdfHelperSettings.LevelWidth(level);
                    }
                    cell.Format.Font.Name = PdfHelperSettings.FontName;
                    cell.Format.Font.Size = Unit.FromPoint(8);
                    cell.Format.Font.Bold = (rowType == RowType.Header) || (rowType == RowType.Summary);
                    cell.Format.Font.Color = new MigraDocCore.DocumentObjectModel.Color(0, 0, 0);
                    cell.Format.Font.Italic = false;
                    cell.AddParagraph(CheckNullString(textColumns[colNum]));
                }
            }
        }
    }
}
