namespace Lannetra.Components.OfficeExport.LexSheet.Properties {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strings of the LexSheet exporter (Properties/Resources.resx).
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Lannetra.Components.OfficeExport.LexSheet.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string Exporter_ExcelFiles_Extension { get { return ResourceManager.GetString("Exporter_ExcelFiles_Extension", Culture); } }
        internal static string Exporter_FilePurger_ChannelName { get { return ResourceManager.GetString("Exporter_FilePurger_ChannelName", Culture); } }
        internal static string Exporter_SaveAsDialog_CancelOption_ButtonText { get { return ResourceManager.GetString("Exporter_SaveAsDialog_CancelOption_ButtonText", Culture); } }
        internal static string Exporter_SaveAsDialog_EditOption_ButtonText { get { return ResourceManager.GetString("Exporter_SaveAsDialog_EditOption_ButtonText", Culture); } }
        internal static string Exporter_SaveAsDialog_EditOption_Details { get { return ResourceManager.GetString("Exporter_SaveAsDialog_EditOption_Details", Culture); } }
        internal static string Exporter_SaveAsDialog_Information { get { return ResourceManager.GetString("Exporter_SaveAsDialog_Information", Culture); } }
        internal static string Exporter_SaveAsDialog_SaveAndOpenOption_ButtonText { get { return ResourceManager.GetString("Exporter_SaveAsDialog_SaveAndOpenOption_ButtonText", Culture); } }
        internal static string Exporter_SaveAsDialog_SaveAndOpenOption_Details { get { return ResourceManager.GetString("Exporter_SaveAsDialog_SaveAndOpenOption_Details", Culture); } }
        internal static string Exporter_SaveAsDialog_SaveOption_ButtonText { get { return ResourceManager.GetString("Exporter_SaveAsDialog_SaveOption_ButtonText", Culture); } }
        internal static string Exporter_SaveAsDialog_SaveOption_Details { get { return ResourceManager.GetString("Exporter_SaveAsDialog_SaveOption_Details", Culture); } }
        internal static string Exporter_SaveAsDialog_Title { get { return ResourceManager.GetString("Exporter_SaveAsDialog_Title", Culture); } }
    }
}
