/*
 * Works like the help-aware GridControl export, but the GridView goes to the provider directly, so
 * no MainView cast takes place.
 */
namespace Lannetra.Components.OfficeExport
{
    using System.Diagnostics.CodeAnalysis;

    using DevExpress.XtraGrid.Views.Grid;

    public static partial class DevExpressExtensions
    {
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void LexExportToExcel(this GridView gridView, ref string filePath, string chmHelpFile, string chmHelpPage, int chmHelpCommand, int chmHelpData, int chmHelpProductLine, int chmHelpProductVariant, bool chmHelpIsDemo, bool enableContextHelp)
        {
            var provider = new DevExpressGridDataProvider { GridViewToExport = gridView };

            var exporter = new GridExporter(provider);
            // Because filePath is passed by ref, the caller sees whatever path Export leaves in
            // it; the help arguments pass through untouched.
            exporter.Export(ref filePath, chmHelpFile, chmHelpPage, chmHelpCommand, chmHelpData, chmHelpProductLine, chmHelpProductVariant, chmHelpIsDemo, enableContextHelp);
        }
    }
}
