/*
 * Text, font size, boldness and alignment of the optional title row written above the header.
 */
using System;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
    [Serializable]
    public class SpreadsheetTitle
    {
        public string Title { get; set; }

        public int Size { get; set; }

        public bool IsBold { get; set; }

        public XLHorizontalAlignment HorizontalAlignment { get; set; }
    }
}
