using System.Diagnostics.CodeAnalysis;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel
{
	/// <summary>
	/// Provides access and defines the stylesheet.
	/// </summary>
	[SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
	internal class XLStylesheet
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="XLStylesheet"/> class.
		/// </summary>
		/// <param name="spreadsheet">The spreadsheet.</param>
		public XLStylesheet( SpreadsheetDocument spreadsheet )
		{
			_spreadsheet = spreadsheet;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		public void Initialize()
		{
			// Initialize must run once, before any style is added, because every collection here
			// is created in it and the accessors return null until then.
			var stylesPart = _spreadsheet.WorkbookPart.AddNewPart<WorkbookStylesPart>();
			var stylesheet = new Stylesheet();
			stylesPart.Stylesheet = stylesheet;

			_fonts = new XLFonts( new Fonts() );
			this.CellStyleFormats = new CellStyleFormats();
			_fills = new XLFills( new Fills() );
			_borders = new Borders();
			_numberingFormats = new XLNumberingFormats( new NumberingFormats() );
			_cellFormats = new XLCellFormats( new CellFormats() );
			_cellStyles = new CellStyles();
			this.DifferentialFormats = new DifferentialFormats();
			_tableStyles = new TableStyles();

			// Defaults are added before the collections are appended, so font, fill, border and
			// format index 0 all exist when anything refers to them.
			SetDefaultValues();

			// SpreadsheetML fixes the order of stylesheet children (numFmts, fonts, fills,
			// borders, cellStyleXfs, cellXfs, cellStyles, dxfs, tableStyles); appending them in
			// another order gives a file that spreadsheet programs may reject.
			stylesheet.Append( _numberingFormats.NumberingFormats );
			stylesheet.Append( _fonts.Fonts );
			stylesheet.Append( _fills.Fills );
			stylesheet.Append( _borders );
			stylesheet.Append( this.CellStyleFormats );
			stylesheet.Append( _cellFormats.CellFormats );
			stylesheet.Append( _cellStyles );
			stylesheet.Append( this.DifferentialFormats );
			stylesheet.Append( _tableStyles );

			stylesheet.Save();
		}

		/// <summary>
		/// Adds the border.
		/// </summary>
		/// <param name="border">The border.</param>
		/// <returns></returns>
		public uint AddBorder( Border border )
		{
			_borders.Append( border );
			// Count is recomputed from the children after each append, so the returned value is
			// the zero-based index of the new border, e.g. 0 for the first.
			_borders.Count = ( uint )_borders.ChildElements.Count;
			return ( ( uint )_borders.Count - 1 );
		}

		/// <summary>
		/// Adds the cell style.
		/// </summary>
		/// <param name="cellStyle">The cell style.</param>
		/// <returns></returns>
		public uint AddCellStyle( CellStyle cellStyle )
		{
			_cellStyles.Append( cellStyle );
			_cellStyles.Count = ( uint )_cellStyles.ChildElements.Count;
			return ( ( uint )_cellStyles.Count - 1 );
		}

		/// <summary>
		/// News the numbering format.
		/// </summary>
		/// <returns></returns>
		public NumberingFormat NewNumberingFormat()
		{
			// Each call hands out the next id and moves the counter on, so ids never repeat within
			// one stylesheet: 164, 165, 166 and so on.
			return new NumberingFormat { NumberFormatId = _iExcelIndex++ };
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the fonts.
		/// </summary>
		/// <value>The fonts.</value>
		public IXLFonts Fonts
		{
			get { return _fonts; }
		}

		/// <summary>
		/// Gets the fills.
		/// </summary>
		/// <value>The fills.</value>
		public IXLFills Fills
		{
			get { return _fills; }
		}

		/// <summary>
		/// Gets the borders.
		/// </summary>
		/// <value>The borders.</value>
		public Borders Borders
		{
			get { return _borders; }
		}

		/// <summary>
		/// Gets the cell style formats.
		/// </summary>
		/// <value>The cell style formats.</value>
		public CellStyleFormats CellStyleFormats { get; private set; }

		/// <summary>
		/// Gets the cell formats.
		/// </summary>
		/// <value>The cell formats.</value>
		public IXLCellFormats CellFormats
		{
			get { return _cellFormats; }
		}

		/// <summary>
		/// Gets the numbering formats.
		/// </summary>
		/// <value>The numbering formats.</value>
		public IXLNumberingFormats NumberingFormats
		{
			get { return _numberingFormats; }
		}

		/// <summary>
		/// Gets the cell styles.
		/// </summary>
		/// <value>The cell styles.</value>
		public CellStyles CellStyles
		{
			get { return _cellStyles; }
		}

		/// <summary>
		/// Gets the differential formats.
		/// </summary>
		/// <value>The differential formats.</value>
		public DifferentialFormats DifferentialFormats { get; private set; }

		/// <summary>
		/// Gets the table styles.
		/// </summary>
		/// <value>The table styles.</value>
		public TableStyles TableStyles
		{
			get { return _tableStyles; }
		}

		/// <summary>
		/// Gets the default font.
		/// </summary>
		/// <value>The default font.</value>
		public XLFont DefaultFont { get; private set; }

		/// <summary>
		/// Gets the default fill 0.
		/// </summary>
		/// <value>The default fill0.</value>
		public XLFill DefaultFill0 { get; private set; }

		/// <summary>
		/// Gets the default fill 1.
		/// </summary>
		/// <value>The default fill1.</value>
		public XLFill DefaultFill1 { get; private set; }

		/// <summary>
		/// Gets the default cell format.
		/// </summary>
		/// <value>The default cell format.</value>
		public XLCellFormat DefaultCellFormat { get; private set; }

		/// <summary>
		/// Gets the cell format cache.
		/// </summary>
		/// <value>The cell format cache.</value>
		public XLCellFormatCache CellFormatCache
		{
			get
			{
				if( _cellFormatCache == null )
					_cellFormatCache = new XLCellFormatCache( this );

				return _cellFormatCache;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Sets the default values.
		/// </summary>
		private void SetDefaultValues()
		{
			// The fill is set first, but each default lands at index 0 of its own collection, so
			// order across kinds does not matter; within fills, the order does.
			SetDefaultFill();
			SetDefaultFont();
			SetDefaultBorder();
			SetDefaultCellStyleFormat();
			SetDefaultCellFormat();
			SetDefaultCellStyles();
			SetDefaultDifferentialFormats();
			SetDefaultTableStyles();
		}

		/// <summary>
		/// Sets the default font.
		/// </summary>
		private void SetDefaultFont()
		{
			var defaultFontXl = new Font
					           	{
					           		// effective font properties
					           		FontName = new FontName { Val = "Calibri" },
					           		FontSize = new FontSize { Val = 11.0 },
					           		FontFamilyNumbering = new FontFamilyNumbering { Val = 2 },

					           		VerticalTextAlignment = new VerticalTextAlignment { Val = VerticalAlignmentRunValues.Baseline },

					           		Color = new Color { Rgb = new HexBinaryValue { Value = "FF" + "000000" } }
					           	};

			DefaultFont = new XLFont( this.Fonts, defaultFontXl );
			DefaultFont.Append();
		}

		/// <summary>
		/// Sets the default fill.
		/// </summary>
		private void SetDefaultFill()
		{
			// Spreadsheet programs reserve fill 0 as "none" and fill 1 as "gray125"; custom fills
			// must start at index 2, so these two must stay first and in this order.
			var fill0 = new Fill { PatternFill = new PatternFill { PatternType = PatternValues.None } };
			DefaultFill0 = new XLFill( this.Fills, fill0 );
			DefaultFill0.Append();

			var fill1 = new Fill { PatternFill = new PatternFill { PatternType = PatternValues.Gray125 } };
			DefaultFill1 = new XLFill( this.Fills, fill1 );
			DefaultFill1.Append();
		}

		/// <summary>
		/// Sets the default border.
		/// </summary>
		private void SetDefaultBorder()
		{
			Border border = new Border { LeftBorder = new LeftBorder { Style = BorderStyleValues.None },
				RightBorder = new RightBorder { Style = BorderStyleValues.None },
				TopBorder = new TopBorder { Style = BorderStyleValues.None },
				BottomBorder = new BottomBorder { Style = BorderStyleValues.None },
				DiagonalBorder = new DiagonalBorder { Style = BorderStyleValues.None } };

			AddBorder( border );
		}

		/// <summary>
		/// Sets the default cell style format.
		/// </summary>
		private void SetDefaultCellStyleFormat()
		{
			// The ids all point at index 0, which the defaults above just created.
			var cellformat = new CellFormat { NumberFormatId = 0, FontId = 0, FillId = 0, BorderId = 0 };
			CellStyleFormats.Append( cellformat );
			CellStyleFormats.Count = ( uint )CellStyleFormats.ChildElements.Count;
		}

		/// <summary>
		/// Sets the default cell format.
		/// </summary>
		private void SetDefaultCellFormat()
		{
			var cellFormat = new CellFormat
					         	{
					         		BorderId = 0,
					         		FillId = 0,
					         		FontId = 0,
					         		NumberFormatId = 0,
					         		FormatId = 0
					         	};

			DefaultCellFormat = new XLCellFormat( this.CellFormats, cellFormat );
			DefaultCellFormat.Append();
		}

		/// <summary>
		/// Sets the default cell styles.
		/// </summary>
		private void SetDefaultCellStyles()
		{
			// BuiltinId 0 marks this as the built-in Normal style; FormatId 0 ties it to the first
			// cell style format.
			var cellStyle = new CellStyle { Name = "Normal", BuiltinId = 0, FormatId = 0 };
			AddCellStyle( cellStyle );
		}

		/// <summary>
		/// Sets the default differential formats.
		/// </summary>
		private void SetDefaultDifferentialFormats()
		{
			DifferentialFormats.Count = 0;
		}

		/// <summary>
		/// Sets the default table styles.
		/// </summary>
		private void SetDefaultTableStyles()
		{
			_tableStyles.Count = 0;
			_tableStyles.DefaultTableStyle = "TableStyleMedium9";
			_tableStyles.DefaultPivotStyle = "PivotStyleLight16";
		}

		#endregion

		#region Private fields

		private readonly SpreadsheetDocument _spreadsheet;
		private XLFonts _fonts;

		/// <summary>
		/// Patterns or background color
		/// </summary>
		private XLFills _fills;
		private Borders _borders;

		/// <summary>
		/// How to show cell with this stylesheet
		/// </summary>
		private XLCellFormats _cellFormats;

		/// <summary>
		/// Cell background and style (eg. #,##0)
		/// </summary>
		private XLNumberingFormats _numberingFormats;

		private CellStyles _cellStyles;

		private TableStyles _tableStyles;

		/// <summary>
		/// Numbering formats für excel are 164 1/2 ...
		/// </summary>
		private uint _iExcelIndex = 164;

		/// <summary>
		/// Created lazily by CellFormatCache on first access, and only after Initialize, because
		/// the cache takes this stylesheet.
		/// </summary>
		private XLCellFormatCache _cellFormatCache;

		#endregion
	}
}
