/*
 * Exports a GridView directly: the view is assigned to a new DevExpressGridDataProvider, which
 * records its column count and selected rows, and GridExporter.Export then receives the file path.
 */
namespace Lannetra.Components.OfficeExport
{
    using System.Diagnostics.CodeAnalysis;

    using DevExpress.XtraGrid.Views.Grid;

    public static partial class DevExpressExtensions
    {
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lex")]
        public static void LexExportToExcel(this GridView gridView, string filePath)
        {
            var provider = new DevExpressGridDataProvider {GridViewToExport = gridView};

            GridExporter exporter = new GridExporter(provider);
            exporter.Export(filePath);
        }
    }
}
