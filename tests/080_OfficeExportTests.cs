using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.MicrosoftGrid;
using Xunit;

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
    }
}
