/*
 * Per-column settings (width, horizontal alignment, number format) that LexSheetData collects by
 * column number.
 */
using System;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
    [Serializable]
    public class ColumnInfo
    {
        /// <summary>
        /// A width equal to this marks the column for auto-fit.
        /// </summary>
        public const double AutoAdjustToWidth = 0.0;
        public int ColumnNumber { get; set; }
        public double Width { get; set; }
        public XLHorizontalAlignment HorizontalAlignment { get; set; }
        public string NumberingFormat { get; set; }
    }
}
