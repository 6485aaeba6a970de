using System;
using System.IO;
using ClosedXML.Excel;
using Lannetra.Components.OfficeExport.LexSheet;
using Xunit;

namespace Tests
{
    public class LexSheetExporterTests
    {
        [Fact]
        public void ExportsSortedLexSheetWithTitleHeaderFormatsAndPageSetup()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (var exporter = new Exporter())
            {
                Assert.Equal(StatusCode.Ok, exporter.Init());
                Assert.Equal(StatusCode.Ok, exporter.SetTitle("Offene Posten", 14, true, Alignment.Left));
                Assert.Equal(StatusCode.Ok, exporter.SetColumnsHeaders(3, new object[] { "Kunde", "Betrag", "Fällig" }));
                Assert.Equal(StatusCode.Ok, exporter.SetColumnAttributes(0, 25, Alignment.Left, ""));
                Assert.Equal(StatusCode.Ok, exporter.SetColumnAttributes(1, 12, Alignment.Right, "#,##0.00"));
                Assert.Equal(StatusCode.Ok, exporter.SetColumnAttributes(2, 12, Alignment.Center, "[$-407]TT.MM.JJJJ;@"));
                Assert.Equal(StatusCode.NotOk, exporter.SetColumnAttributes(3, 12, Alignment.Center, "unbekannt"));
                Assert.Equal(StatusCode.Ok, exporter.SetDataRow(0, 3, new object[] { "Meyer", 120.5m, new DateTime(2024, 5, 2) }));
                Assert.Equal(StatusCode.Ok, exporter.SetDataRow(1, 3, new object[] { "Adler", 99m, new DateTime(2024, 4, 30) }));
                Assert.Equal(StatusCode.Ok, exporter.SortContent(0, true, false, true));
                Assert.Equal(StatusCode.Ok, exporter.SetPageOrientation(PageOrientation.Landscape));
                Assert.Equal(StatusCode.Ok, exporter.SaveAs(path));
            }
            try
            {
                using (var workbook = new XLWorkbook(path))
                {
                    var sheet = workbook.Worksheet(1);
                    Assert.Equal("Offene Posten", sheet.Cell(1, 1).GetString());
                    Assert.True(sheet.Cell(1, 1).Style.Font.Bold);
                    Assert.Equal("Fällig", sheet.Cell(2, 3).GetString());
                    Assert.Equal("Adler", sheet.Cell(3, 1).GetString());
                    Assert.Equal(99.0, sheet.Cell(3, 2).GetDouble());
                    Assert.Equal("#,##0.00", sheet.Cell(3, 2).Style.NumberFormat.Format);
                    Assert.Equal(new DateTime(2024, 5, 2), sheet.Cell(4, 3).GetDateTime());
                    Assert.Equal("dd.MM.yyyy", sheet.Cell(4, 3).Style.NumberFormat.Format);
                    Assert.Equal(XLAlignmentHorizontalValues.Center, sheet.Cell(4, 3).Style.Alignment.Horizontal);
                    Assert.Equal(XLPageOrientation.Landscape, sheet.PageSetup.PageOrientation);
                }
                Assert.Equal(new[] { 25.0, 12.0, 12.0 }, OfficeExportTests.ColumnWidths(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TitleTakesTheAlignmentGiven()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (var exporter = new Exporter())
            {
                Assert.Equal(StatusCode.Ok, exporter.Init());
                Assert.Equal(StatusCode.Ok, exporter.SetTitle("Offene Posten", 14, true, Alignment.Center));
                Assert.Equal(StatusCode.Ok, exporter.SetColumnsHeaders(1, new object[] { "Kunde" }));
                Assert.Equal(StatusCode.Ok, exporter.SaveAs(path));
            }
            try
            {
                using (var workbook = new XLWorkbook(path))
                    Assert.Equal(XLAlignmentHorizontalValues.Center, workbook.Worksheet(1).Cell(1, 1).Style.Alignment.Horizontal);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TemporaryCopyThatCantBeSavedIsNotOpened()
        {
            // Without Init the sheet can't be written, so no program is started on the missing copy.
            using (var exporter = new Exporter())
                Assert.Equal(StatusCode.NotOk, exporter.OpenInTemporaryMode());
        }

        [Fact]
        public void TemporaryCopyThatNoProgramOpensReturnsNotOk()
        {
            // No purger runs here and no program opens an .xlsx, so the shell start fails.
            using (var exporter = new Exporter())
            {
                Assert.Equal(StatusCode.Ok, exporter.Init());
                Assert.Equal(StatusCode.Ok, exporter.SetColumnsHeaders(1, new object[] { "Kunde" }));
                Assert.Equal(StatusCode.NotOk, exporter.OpenInTemporaryMode());
            }
        }
    }
}
