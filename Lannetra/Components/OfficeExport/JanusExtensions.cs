using System.Diagnostics.CodeAnalysis;

namespace Lannetra.Components.OfficeExport
{
    /// <summary>
    /// This is a collection of helpful extension methods for users of Janus grid controls.
    /// </summary>
    public static class JanusExtensions
    {
        #region GridEX Excel Extensions
        #region LexExportToExcel
        /// <summary>
        /// Exports the displayed data in the given GridEX grid to the specified Excel sheet.
        /// </summary>
        /// <param name="gridControl">
        /// The GridEX grid that contains the data to export.
        /// </param>
        /// <param name="filePath">
        /// The filepath to the Excel file where the exported data is to be saved.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lex")]
        public static void LexExportToExcel(this Janus.Windows.GridEX.GridEX gridControl, string filePath)
        {
            // The provider reads column count and selected rows when GridToExport is assigned, so
            // the grid must already hold its data and selection before this call.
            var providerWrapper = new GridExporter(new JanusGridDataProvider() { GridToExport = gridControl });
            providerWrapper.Export(filePath);
        }

        /// <summary>
        /// Exports the displayed data in the given GridEX grid to the specified Excel sheet.
        /// </summary>
        /// <param name="gridControl">
        /// The GridEX grid that contains the data to export.
        /// </param>
        /// <param name="filePath">
        /// The filepath to the Excel file where the exported data is to be saved.
        /// </param>
        /// <param name="chmHelpFile">
        /// The help File to use.
        /// </param>
        /// <param name="chmHelpPage">
        /// The Page in the Help File that you want to show once the user hits the "Help Button".
        /// </param>
        /// <param name="chmHelpCommand">
        /// The help command to use.
        /// </param>
        /// <param name="chmHelpData">
        /// The Parameter passed to the help.
        /// </param>
        /// <param name="chmHelpProductLine">
        /// The product line passed to the help.
        /// </param>
        /// <param name="chmHelpProductVariant">
        /// The product variant passed to the help.
        /// </param>
        /// <param name="chmHelpIsDemo">
        /// Whether the help is shown for a demo version.
        /// </param>
        /// <param name="enableContextHelp">
        /// Enable or Disable the Context Help Display.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void LexExportToExcel(this Janus.Windows.GridEX.GridEX gridControl, ref string filePath, string chmHelpFile, string chmHelpPage, int chmHelpCommand, int chmHelpData, int chmHelpProductLine, int chmHelpProductVariant, bool chmHelpIsDemo, bool enableContextHelp)
        {
            // Same ordering as the simple overload: the grid's current selection is captured here,
            // at construction, not when the export runs.
            var providerWrapper = new GridExporter(new JanusGridDataProvider() { GridToExport = gridControl });
            // filePath is passed by reference so the caller gets back whatever path the exporter
            // ends up with, which may differ from the one passed in.
            providerWrapper.Export(ref filePath, chmHelpFile, chmHelpPage, chmHelpCommand, chmHelpData, chmHelpProductLine, chmHelpProductVariant, chmHelpIsDemo, enableContextHelp);
        }
        #endregion
        #endregion GridEX Excel Extensions
    }
}
