using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.MicrosoftGrid;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Tests
{
    public class OfficeExportTests
    {
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// The widths as written (ClosedXML reports them less its padding).
        /// </summary>
        internal static double[] ColumnWidths(string path)
        {
            using (var document = SpreadsheetDocument.Open(path, false))
            {
                return document.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Column>()
                    .Select(c => c.Width.Value).ToArray();
            }
        }

        [Fact]
        public void DataGridViewExportsVisibleColumnsWithFormatsAndWidths()
        {
            string path = TempFile(".xlsx");
            using (var grid = new DataGridView { AllowUserToAddRows = false })
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Name", ValueType = typeof(string), Width = 165 });
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Hidden", Visible = false });
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Betrag", ValueType = typeof(decimal) });
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Datum", ValueType = typeof(DateTime) });
                grid.Rows.Add("Miete", "x", 750.5m, new DateTime(2024, 3, 1));
                grid.Rows.Add("Strom", "y", 0m, new DateTime(2024, 3, 15));

                grid.LexExportToExcel(path, DataGridExportOptions.DoNotExportZeroValues);
            }
            try
            {
                using (var workbook = new XLWorkbook(path))
                {
                    var sheet = workbook.Worksheet(1);
                    Assert.Equal("Name", sheet.Cell(1, 1).GetString());
                    Assert.True(sheet.Cell(1, 1).Style.Font.Bold);
                    Assert.Equal("Betrag", sheet.Cell(1, 2).GetString());
                    Assert.Equal("Datum", sheet.Cell(1, 3).GetString());
                    Assert.Equal("Miete", sheet.Cell(2, 1).GetString());
                    Assert.Equal(750.5, sheet.Cell(2, 2).GetDouble());
                    Assert.Equal(4, sheet.Cell(2, 2).Style.NumberFormat.NumberFormatId);
                    Assert.Equal(new DateTime(2024, 3, 15), sheet.Cell(3, 3).GetDateTime());
                    Assert.Equal(14, sheet.Cell(3, 3).Style.NumberFormat.NumberFormatId);
                    Assert.True(sheet.Cell(3, 2).IsEmpty());
                    Assert.Equal(3, sheet.LastColumnUsed().ColumnNumber());
                }
                Assert.Equal(Math.Ceiling(165 / 8.25), ColumnWidths(path)[0]);
            }
            finally
            {
                File.Delete(path);
            }
        }
    
        [Fact]
        public void DataGridViewExportsDoublesBeyondDecimalRangeWithoutZeros()
        {
            string path = TempFile(".xlsx");
            using (var grid = new DataGridView { AllowUserToAddRows = false })
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Kurs", ValueType = typeof(double) });
                grid.Rows.Add(1e30);
                grid.Rows.Add(0.0);
                grid.LexExportToExcel(path, DataGridExportOptions.DoNotExportZeroValues);
            }
            try
            {
                using (var workbook = new XLWorkbook(path))
                {
                    Assert.Equal(1e30, workbook.Worksheet(1).Cell(2, 1).GetDouble());
                    Assert.True(workbook.Worksheet(1).Cell(3, 1).IsEmpty());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DevExpressGridExportsOnlySelectedRows()
        {
            string path = TempFile(".xlsx");
            var table = new System.Data.DataTable();
            table.Columns.Add("Konto", typeof(string));
            table.Columns.Add("Saldo", typeof(double));
            for (int i = 0; i < 25; i++)
                table.Rows.Add("K" + i, i * 1.5);
            var view = new DevExpress.XtraGrid.Views.Grid.GridView();
            using (var control = new DevExpress.XtraGrid.GridControl { DataSource = table, MainView = view })
            {
                view.Columns.AddField("Konto").Caption = "Kontonummer";
                view.Columns.AddField("Saldo").Width = 120;
                view.SelectRow(2);
                view.SelectRow(24);
                Lannetra.Components.OfficeExport.DevExpressExtensions.LexExportToExcel(control, path);
            }
            try
            {
                using (var workbook = new XLWorkbook(path))
                {
                    var sheet = workbook.Worksheet(1);
                    Assert.Equal("Kontonummer", sheet.Cell(1, 1).GetString());
                    Assert.Equal("K2", sheet.Cell(2, 1).GetString());
                    Assert.Equal("K24", sheet.Cell(3, 1).GetString());
                    Assert.Equal(36.0, sheet.Cell(3, 2).GetDouble());
                    Assert.Equal(XLAlignmentHorizontalValues.Right, sheet.Cell(3, 2).Style.Alignment.Horizontal);
                    Assert.Equal(3, sheet.LastRowUsed().RowNumber());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        private class Booking
        {
            public string Text { get; set; }
            public bool Cleared { get; set; }
            public decimal Amount { get; set; }
        }

        [Fact]
        public void LexSheetRowsSetOutOfOrderWithGapsAndBlanksAreSortedAndWritten()
        {
            string path = TempFile(".xlsx");
            using (var exporter = new Lannetra.Components.OfficeExport.LexSheet.Exporter())
            {
                exporter.Init();
                exporter.SetDataRow(2, 2, new object[] { "Zeile 3", null });
                exporter.SetDataRow(0, 2, new object[] { "alt", "x" });
                exporter.SetDataRow(0, 2, new object[] { "Zeile 1", "y" });
                exporter.SetColumnAttributes(1, 10, Lannetra.Components.OfficeExport.LexSheet.Alignment.Left, "");
                exporter.ColumnRangeAdjustToContents(1, 1);
                exporter.SortContent(0, true, false, true);
                Assert.Equal(Lannetra.Components.OfficeExport.LexSheet.StatusCode.Ok, exporter.SaveAs(path));
            }
            try
            {
                using (var workbook = new XLWorkbook(path))
                {
                    var sheet = workbook.Worksheet(1);
                    Assert.Equal("Zeile 1", sheet.Cell(1, 1).GetString());
                    Assert.Equal("Zeile 3", sheet.Cell(2, 1).GetString());
                    Assert.Equal(2, sheet.LastRowUsed().RowNumber());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void JanusGridExportsAllRowsWithoutSelection()
        {
            string path = TempFile(".xlsx");
            using (var grid = new Janus.Windows.GridEX.GridEX())
            {
                grid.DataSource = new[]
                {
                    new Booking { Text = "Porto", Cleared = true, Amount = 1.45m },
                    new Booking { Text = "Büro", Cleared = false, Amount = 12m }
                };
                grid.RootTable.Columns.Add("Text", "Buchungstext");
                grid.RootTable.Columns.Add("Cleared", "Erledigt");
                grid.RootTable.Columns.Add("Amount", "Betrag").Visible = false;
                Lannetra.Components.OfficeExport.JanusExtensions.LexExportToExcel(grid, path);
            }
            try
            {
                using (var workbook = new XLWorkbook(path))
                {
                    var sheet = workbook.Worksheet(1);
                    Assert.Equal("Erledigt", sheet.Cell(1, 2).GetString());
                    Assert.Equal("Büro", sheet.Cell(3, 1).GetString());
                    Assert.Equal("False", sheet.Cell(3, 2).GetString());
                    Assert.Equal(XLAlignmentHorizontalValues.Center, sheet.Cell(3, 2).Style.Alignment.Horizontal);
                    Assert.Equal(2, sheet.LastColumnUsed().ColumnNumber());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    
        [Fact]
        public void HostSaysThatTheGridsFileIsNotWritten()
        {
            string csv = TempFile(".csv");
            string xlsx = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "b.xlsx");
            File.WriteAllText(csv, "Konto;Betrag\n4930;12,50\n");
            try
            {
                string output = ServiceCloudComWrapperTests.RunHost("office grid \"" + csv + "\" \"" + xlsx + "\"", null, 1);
                Assert.Contains("not written " + xlsx, output);
            }
            finally
            {
                File.Delete(csv);
            }
        }

        [Fact]
        public void WordExportFillsContentControlsAndBookmarksOfTemplate()
        {
            string template = TempFile(".dotx");
            string result = TempFile(".docx");
            using (var document = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Template))
            {
                var main = document.AddMainDocumentPart();
                main.Document = new W.Document(new W.Body(
                    new W.Paragraph(
                        new W.Run(new W.Text("An: ") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }),
                        new W.SdtRun(
                            new W.SdtProperties(new W.Tag { Val = "type:SimpleControl|name:Recipient" }),
                            new W.SdtContentRun(new W.Run(new W.Text("[Empfänger]"))))),
                    new W.Paragraph(
                        new W.BookmarkStart { Id = "1", Name = "Datum" },
                        new W.Run(new W.Text("TT.MM.JJJJ")),
                        new W.BookmarkEnd { Id = "1" }),
                    new W.SdtBlock(
                        new W.SdtProperties(new W.Tag { Val = "type:SimpleControl|name:Betreff" }),
                        new W.SdtContentBlock(new W.Paragraph()))));
            }
            try
            {
                var export = new Lannetra.Components.OfficeExport.Word.WordExport();
                export.AddProperty("Recipient", "Firma Meyer");
                export.AddProperty("Datum", "02.05.2024");
                export.AddProperty("Betreff", "Mahnung");
                export.GenerateDocumentFromTemplate(template, result);

                using (var document = WordprocessingDocument.Open(result, false))
                {
                    Assert.Equal(DocumentFormat.OpenXml.WordprocessingDocumentType.Document, document.DocumentType);
                    var paragraphs = document.MainDocumentPart.Document.Body.Elements<W.Paragraph>().ToList();
                    Assert.Equal("An: Firma Meyer", paragraphs[0].InnerText);
                    Assert.Empty(paragraphs[0].Descendants<W.SdtRun>());
                    Assert.Equal("02.05.2024", paragraphs[1].InnerText);
                    Assert.Equal("Mahnung", paragraphs[2].InnerText);
                }
                var error = Assert.Throws<System.Runtime.InteropServices.COMException>(() => export.GenerateDocumentFromTemplate(result, null));
                Assert.Equal(unchecked((int)0x80070057), error.ErrorCode);
            }
            finally
            {
                File.Delete(template);
                File.Delete(result);
            }
        }

        [Fact]
        public void WordExportWithSubjectDialogWritesAndShowsTheDocumentThroughTheDesktop()
        {
            string template = TempFile(".dotx");
            string result = TempFile(".docx");
            using (var document = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Template))
            {
                document.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(
                    new W.SdtRun(new W.SdtProperties(new W.Tag { Val = "type:SimpleControl|name:SubjectText" }),
                        new W.SdtContentRun(new W.Run(new W.Text("[Betreff]")))))));
            }
            // Mono starts explorer.exe from the current folder: the desktop's stand-in lies beside Tests.dll.
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                var export = new Lannetra.Components.OfficeExport.Word.WordExport();
                EventHandler idle = null;
                idle = (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null)
                        return;
                    Application.Idle -= idle;
                    dialog.Controls.Find("txtSubject", true).Single().Text = "Mahnung";
                    ((Button)dialog.Controls.Find("btnSave", true).Single()).PerformClick();
                };
                Application.Idle += idle;
                Assert.True(export.GenerateDocumentWithSubject("", template, template, result, 0));
                Assert.Equal(result, export.GetProperty("ReturnValue:DocumentPath"));
                using (var document = WordprocessingDocument.Open(result, false))
                    Assert.Equal("Mahnung", document.MainDocumentPart.Document.Body.InnerText);
            }
            finally
            {
                Environment.CurrentDirectory = folder;
                File.Delete(template);
                File.Delete(result);
            }
        }
    }
}
