/*
 * Supplies the fixed layout values used by PdfHelperDocument. Font name and page margins are used
 * as they stand, the margins already in points, while the column widths and cell paddings are
 * plain millimeter numbers that the document converts itself. For width values passed to
 * CreateTable, zero means fill the remaining width and a negative value means right-aligned.
 */
using MigraDocCore.DocumentObjectModel;

namespace EBalanceWriter
{
    internal static class PdfHelperSettings
    {
        public static string FontName
        {
        get {return "Calibri"; }
        }

        /// <summary>
        /// Margins are in points because they are assigned directly to PageSetup properties; with
        /// these values A4 portrait leaves 175 mm of content width.
        /// </summary>
        public static float MarginLeft
        {
            get { return (float)Unit.FromMillimeter(20); }
        }

        public static float MarginRight
        {
            get { return (float)Unit.FromMillimeter(15); }
        }

        public static float MarginTop
        {
            get { return (float)Unit.FromMillimeter(20); }
        }

        public static float MarginBottom
        {
            get { return (float)Unit.FromMillimeter(25); }
        }

        public static float MarginHeader
        {
            get { return (float)Unit.FromMillimeter(10); }
        }

        public static float MarginFooter
        {
            get { return (float)Unit.FromMillimeter(15); }
        }

        /// <summary>
        /// 0 marks the column that CreateTable stretches to the remaining width.
        /// </summary>
        public static float WidthDynamic
        {
            get { return 0; }
        }

        /// <summary>
        /// Negative, so CreateTable makes the column 25 mm wide and right-aligned.
        /// </summary>
        public static float WidthAmount
        {
            get { return -25; }
        }

        public static float WidthText
        {
            get { return 25; }
        }

        public static float WidthOffset
        {
            get { return 5; }
        }

        /// <summary>
        /// Cell paddings are millimeters; AddRow and AddSimpleRow convert them into paragraph
        /// indents and spacing.
        /// </summary>
        public static float CellPaddingLeft
        {
            get { return 1; }
        }

        public static float CellPaddingRight
        {
            get { return 1; }
        }

        public static float CellPaddingTop
        {
            get { return 0.5f; }
        }

        public static float CellPaddingBottom
        {
            get { return 0.5f; }
        }

        /// <summary>
        /// Indent in points for a row level, 3 mm per level, added to the first cell's left indent;
        /// level 0 adds nothing and level 2 adds 6 mm.
        /// </summary>
        public static float LevelWidth(int numLevel)
        {
            return (float)Unit.FromMillimeter(3) * numLevel; // Breite eines Levels.
        }
    }
}
