using System.Runtime.InteropServices;

namespace Lannetra.Components.OfficeExport.LexSheet {
    /// <summary>
    /// Result of every exporter call.
    /// </summary>
    [ComVisible(true)]
    public enum StatusCode {
        Ok = 0,
        NotOk = 1,
        Cancel = 2
    }

    [ComVisible(true)]
    public enum Alignment {
        Left = 0,
        Center = 1,
        Right = 2
    }

    [ComVisible(true)]
    public enum PageOrientation {
        Default = 0,
        Portrait = 1,
        Landscape = 2
    }

    /// <summary>
    /// The native caller's interface of the exporter: Init, then title, headers, column attributes
    /// and rows (0-based), then SaveAs or SaveAsDialog, then Cleanup.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILexSheetExporter {
        /// <summary>Creates the sheet data in a separate application domain.</summary>
        StatusCode Init();
        /// <summary>Writes the .xlsx file.</summary>
        StatusCode SaveAs(string filePath);
        StatusCode SetTitle(string title, int size, bool isBold, Alignment alignment);
        StatusCode SetColumnsHeaders(int columnCount, object[] dataMatrix);
        /// <summary>numberFormat is a LexSheet format string (see LexSheetConverter).</summary>
        StatusCode SetColumnAttributes(int columnIndex, double width, Alignment horizontalAlignment, string numberFormat);
        StatusCode SetData(object[,] dataMatrix, int rowsNumber, int columnsNumber);
        StatusCode FreezeRows(int firstRow);
        StatusCode SortContent(int columnIndex, bool sortAscending, bool matchCase, bool ignoreBlanks);
        StatusCode SetDataRow(int rowNumber, int columnCount, object[] data);
        StatusCode ColumnRangeAdjustToContents(int startColumnIndex, int endColumnIndex);
        StatusCode SetPageLeftHeader(string text);
        StatusCode SetPageLeftFooter(string text);
        StatusCode SetPageRightFooter(string text);
        StatusCode SetPagePagesWide(int pagesWide);
        StatusCode SetPageOrientation(PageOrientation pageOrientation);
        /// <summary>Asks how to go on (save, temporary copy, save and open, cancel) and does it.</summary>
        StatusCode SaveAsDialog(ref string filePath, string chmHelpFile, string chmHelpPage, int chmHelpCommand, int chmHelpData,
            int chmHelpProductLine, int chmHelpProductVariant, bool chmHelpIsDemo, bool enableContextHelp);
        /// <summary>Unloads the application domain of the sheet data.</summary>
        StatusCode Cleanup();
    }
}
