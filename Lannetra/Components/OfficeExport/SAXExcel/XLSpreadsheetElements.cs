/*
 * Holds the prebuilt Open XML elements that XLSpreadsheet writes as the worksheet's children, each
 * created with fixed defaults in the constructor. Callers can change them before the sheet is
 * written, for example by adding column definitions or rows. The header/footer works differently:
 * every read of HeaderFooter rebuilds it from the LeftHeader, LeftFooter and RightFooter texts.
 * Those texts must therefore be set before the getter is read during writing.
 */
using DocumentFormat.OpenXml.Spreadsheet;

namespace Lannetra.Components.OfficeExport.SAXExcel
{
    internal class XLSpreadsheetElements
    {
        private HeaderFooter _headerFooter;

        public XLSpreadsheetElements()
        {
            InitializeSheetProperties();
            InitializeSheetViews();
            InitializeSheetFormatProperties();
            InitializeColumns();
            InitializeSheetData();
            InitializePrintOptions();
            InitializePageMargins();
            InitializePageSetup();
            InitializeHeaderFooter();
            InitializeTableParts();
        }

        public SheetProperties SheetProperties { get; private set; }
        public SheetViews SheetViews { get; private set; }
        public SheetFormatProperties SheetFormatProperties { get; private set; }
        public Columns Columns { get; private set; }
        public SheetData SheetData { get; private set; }
        public PrintOptions PrintOptions { get; private set; }
        public PageMargins PageMargins { get; private set; }
        public PageSetup PageSetup { get; private set; }
        public HeaderFooter HeaderFooter
        {
            get
            {
                CalculateHeaderFooter();
                return _headerFooter;
            }
        }
        public TableParts TableParts { get; private set; }

        #region header/footer props

        public string LeftHeader { get; set; }
        public string LeftFooter { get; set; }
        public string RightFooter { get; set; }

        #endregion

        #region initialize

        private void InitializeSheetProperties()
        {
            SheetProperties = new SheetProperties();
            // When outlining is used, summary rows sit below their grouped detail rows and summary
            // columns sit to the right of theirs.
            SheetProperties.OutlineProperties = new OutlineProperties { SummaryRight = true, SummaryBelow = true };
        }

        private void InitializeSheetViews()
        {
            SheetViews = new SheetViews();
        }

        private void InitializeSheetFormatProperties()
        {
            // Row height is given in points, so rows default to 15 points.
            SheetFormatProperties = new SheetFormatProperties { DefaultRowHeight = 15D };
        }

        private void InitializeColumns()
        {
            Columns = new Columns();
        }

        private void InitializeSheetData()
        {
            SheetData = new SheetData();
        }

        private void InitializePrintOptions()
        {
            // All print flags are off: no gridlines, no row or column headings, and no centering
            // on the page.
            PrintOptions = new PrintOptions { GridLines = false, Headings = false, VerticalCentered = false, HorizontalCentered = false };
        }

        private void InitializePageMargins()
        {
            // Margins are in inches: 0.75 on the left, right and top and 0.5 at the bottom, with
            // the header 0.5 and the footer 0.75 from the page edge.
            PageMargins = new PageMargins { Footer = 0.75D, Header = 0.5D, Bottom = 0.5D, Top = 0.75D, Right = 0.75D, Left = 0.75D };
        }

        private void InitializePageSetup()
        {
            PageSetup = new PageSetup { Errors = PrintErrorValues.Displayed, CellComments = CellCommentsValues.None, Draft = false, BlackAndWhite = false, Orientation = OrientationValues.Default, PageOrder = PageOrderValues.DownThenOver, Scale = 100U, PaperSize = 1U };
        }

        private void InitializeHeaderFooter()
        {
            _headerFooter = new HeaderFooter();
        }

        private void InitializeTableParts()
        {
            // A Count of 0 declares that the sheet references no table parts.
            TableParts = new TableParts { Count = 0U };
        }

        #endregion

        #region calculation routines

        private void CalculateHeaderFooter()
        {
            // When all three texts are empty, the field is replaced by a fresh empty element,
            // which discards any header or footer text set by an earlier read.
            if (string.IsNullOrEmpty(LeftHeader) && string.IsNullOrEmpty(LeftFooter) && string.IsNullOrEmpty(RightFooter))
            {
                //if there is no header/footer text an empty header/footer is used.
                _headerFooter = new HeaderFooter();
                return;
            }

            _headerFooter.DifferentOddEven = false;      // Don't use Even page header/footer images.
            _headerFooter.DifferentFirst = false;        // Don't use first page header/footer images.
            _headerFooter.ScaleWithDoc = true;          // Scale header/footer with document scaling.
            _headerFooter.AlignWithMargins = true;      // Align header/footer margins with document margins.

            // The same header goes into the odd, even and first-page variants, so every page
            // variant carries it.
            if (!string.IsNullOrEmpty(LeftHeader))
            {
                _headerFooter.OddHeader = new OddHeader();
                _headerFooter.EvenHeader = new EvenHeader();
                _headerFooter.FirstHeader = new FirstHeader();

                // &L places the text in the left section, and &"-,Regular" selects the regular
                // style of the current font. An ampersand inside LeftHeader would itself be read
                // as a format code.
                var header = "&L&\"-,Regular\"" + LeftHeader;

                _headerFooter.OddHeader.Text = header;
                _headerFooter.EvenHeader.Text = header;
                _headerFooter.FirstHeader.Text = header;
            }
            if (!string.IsNullOrEmpty(LeftFooter) || !string.IsNullOrEmpty(RightFooter))
            {
                _headerFooter.OddFooter = new OddFooter();
                _headerFooter.EvenFooter = new EvenFooter();
                _headerFooter.FirstFooter = new FirstFooter();

                // The left and right parts are joined into one string, with &L and &R marking the
                // sections, so a string with only RightFooter set starts with &R. For example,
                // LeftFooter "A" and RightFooter "B" give &L&"-,Regular"A&R&"-,Regular"B.
                var footer = string.Empty;

                if (!string.IsNullOrEmpty(LeftFooter))
                    footer += "&L&\"-,Regular\"" + LeftFooter;

                if (!string.IsNullOrEmpty(RightFooter))
                    footer += "&R&\"-,Regular\"" + RightFooter;

                _headerFooter.OddFooter.Text = footer;
                _headerFooter.EvenFooter.Text = footer;
                _headerFooter.FirstFooter.Text = footer;
            }
        }

        #endregion
    }
}
