/*
 * Works like the plain GridControl export but also forwards help settings to GridExporter.Export.
 * The provider adopts the control's main view, as in the simpler overload.
 */
namespace Lannetra.Components.OfficeExport
{
    using System.Diagnostics.CodeAnalysis;

    using DevExpress.XtraGrid;

    public static partial class DevExpressExtensions
    {
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void LexExportToExcel(this GridControl gridControl, ref string filePath, string chmHelpFile, string chmHelpPage, int chmHelpCommand, int chmHelpData, int chmHelpProductLine, int chmHelpProductVariant, bool chmHelpIsDemo, bool enableContextHelp)
        {
            var provider = new DevExpressGridDataProvider { GridToExport = gridControl };

            var exporter = new GridExporter(provider);
            // filePath is passed by ref, so any path that Export assigns reaches the caller; the
            // chm and context-help arguments are forwarded unchanged and in the same order.
            exporter.Export(ref filePath, chmHelpFile, chmHelpPage, chmHelpCommand, chmHelpData, chmHelpProductLine, chmHelpProductVariant, chmHelpIsDemo, enableContextHelp);
        }
    }
}
