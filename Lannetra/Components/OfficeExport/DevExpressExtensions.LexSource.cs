/*
 * Exports a GridControl by wrapping it in a DevExpressGridDataProvider, whose GridToExport setter
 * adopts the control's main view, and then passing the file path to a new GridExporter.
 */
namespace Lannetra.Components.OfficeExport
{
    using System.Diagnostics.CodeAnalysis;

    using DevExpress.XtraGrid;

    public static partial class DevExpressExtensions
    {
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lex")]
        public static void LexExportToExcel(this GridControl gridControl, string filePath)
        {
            var provider = new DevExpressGridDataProvider {GridToExport = gridControl};

            GridExporter exporter = new GridExporter(provider);
            exporter.Export(filePath);
        }
    }
}
