/*
 * Extension methods that export a DataGridView to a file by wrapping it in a data provider and
 * handing that to GridExporter.
 */
using System.Windows.Forms;

namespace Lannetra.Components.OfficeExport.MicrosoftGrid {
    public static class Extensions {
        public static void LexExportToExcel(this DataGridView gridView, string filePath) {
            // With no options, zero values are exported as they are.
            LexExportToExcel(gridView, filePath, DataGridExportOptions.None);
        }
        public static void LexExportToExcel(this DataGridView gridView, string filePath, DataGridExportOptions options) {
            
            var dataProvider = new MicrosoftGridDataProvider() { GridViewToExport = gridView, Options = options};
            var exporter = new GridExporter(dataProvider);

            exporter.Export(filePath);
        }
    }
}
