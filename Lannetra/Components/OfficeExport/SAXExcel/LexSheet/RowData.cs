/*
 * Cell values of one row and its column count, as stored by LexSheetData.SetRow.
 */
namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
    class RowData
    {
        public int ColumnCount { get; set; }
        public object[] Data { get; set; }
    }
}
