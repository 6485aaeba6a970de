using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	/// <summary>
	/// Cell
	/// </summary>
	internal class XLCell
	{
		private readonly CellValue _cellValue;
		private readonly Cell _cell;
		private readonly EnumValue<CellValues> _cellValueString; 
		private readonly IXLCellFormatCache _fontCache;


		/// <summary>
		/// Initializes a new instance of the <see cref="XLCell"/> class.
		/// </summary>
		/// <param name="cellFormatCache">The cache is used to keep the number of formats as low as possible. 
		/// We need it in the Value property to look for a related number or date format.</param>
		public XLCell(IXLCellFormatCache cellFormatCache)
		{
			_fontCache = cellFormatCache;
			_value = null;
			_cell = new Cell();
			_cellValue = new CellValue();
			_cellValueString = new EnumValue<CellValues>(CellValues.String);
		}

		/// <summary>
		/// This must be set before <see cref="Value"/>.
		/// </summary>
		public IXLCellFormat CellFormat { get; set; }

		private object _value;
		/// <summary>
		/// Value: If you set a numeric format in CellFormat, be sure that you also set the NumberingFormat.
		/// </summary>
		/// <remarks>Set <see cref="CellFormat"/> before you set this property. </remarks>
		public object Value
		{
			get { return _value; }
			set 
			{
				_value = value; 
				SetValue(value);
			}
		}

		/// <summary>
		/// Gets the cell value.
		/// </summary>
		public string CellValue { get { return _cellValue.InnerText; } }


		/// <summary>
		/// Gets the cell style index.
		/// </summary>
		public string CellStyleIndex { get { return _cell.StyleIndex; } }

		/// <summary>
		/// Gets the data type. This EnumValue is set to null if this cell contains numbers or dates.
		/// </summary>
		public EnumValue<CellValues> CellDataType { get { return _cell.DataType; } }

		/// <summary>
		/// Gets the width.
		/// </summary>
		public double Width{get { return GetWidth(); }}


		/// <summary>
		/// Write the Cell as XML.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public void Write(OpenXmlWriter writer)
		{
			writer.WriteElement(_cell);
		}

		/// <summary>
		/// Gets the column width needed for the text in the given font.
		/// </summary>
		public static double GetStringWidth(string text, DocumentFormat.OpenXml.Spreadsheet.Font xlFont)
		{

			if (text == null)
				return 0;
			using (System.Drawing.Font myFont = new System.Drawing.Font(xlFont.FontName.Val, Convert.ToSingle(xlFont.FontSize.Val.Value)))
			{
				Size size = TextRenderer.MeasureText(text, myFont);
				// Converts measured pixels to width units assuming a 7-pixel digit, minus 18/256
				// padding, plus 0.2 margin. Example: 70 px gives (70/7*256-18)/256 + 0.2 = 10.13.
				return (double) decimal.Round((decimal)((size.Width/7d*256d-18d)/256d)+(decimal)0.2, 2);
			}
		}

		private double GetWidth()
		{
			if (_value == null)
				return 0;
			// Needs CellFormat with a Font whose name and size are set, so only call Width after
			// CellFormat is assigned.
			using (System.Drawing.Font myFont = new System.Drawing.Font(CellFormat.Font.Font.FontName.Val, Convert.ToSingle(CellFormat.Font.Font.FontSize.Val.Value)))
			{
				Size size = TextRenderer.MeasureText(_value.ToString(), myFont);
				// Same conversion as GetStringWidth; the CellFormat font must be set or this
				// throws.
				return (double)decimal.Round((decimal)((size.Width / 7d * 256d - 18d) / 256d) + (decimal)0.2, 2);
			}
		}

		/// <summary>
		/// Chooses the data type, text and style for the value. CellFormat may be null; the cache
		/// methods then receive null.
		/// </summary>
		private void SetValue(object value)
		{
			IXLCellFormat defaultCellFormat = CellFormat;
			if (value != null)
			{
				if (IsNumericType(value))
				{
					if (value is Decimal)
					{
						// A decimal only gets the cached decimal format when no number format is
						// set yet, so an explicit format always wins. Other numeric types keep the
						// given format.
						if (CellFormat == null || CellFormat.CellFormat.NumberFormatId == 0)
						{
							defaultCellFormat = _fontCache.AddDecimalFormat(CellFormat);
						}
					}

					// A null DataType makes the cell numeric, which dates also use.
					_cell.DataType = null;
					_cell.CellValue = _cellValue;
					// Invariant culture keeps the decimal point as '.', which the file format
					// requires whatever the machine culture is.
					_cellValue.Text = Convert.ToString(value, CultureInfo.InvariantCulture);
				}
				else if (IsDateType(value))
				{
					if (CellFormat == null || CellFormat.CellFormat.NumberFormatId == 0)
					{
						defaultCellFormat = _fontCache.AddDateFormat(CellFormat);
					}

					_cell.DataType = null;
					_cell.CellValue = _cellValue;
					// Dates are stored as OLE Automation serial numbers and only display as dates
					// through a date number format.
					_cellValue.Text = Convert.ToString(((DateTime) value).ToOADate(),
						CultureInfo.InvariantCulture);
				}
				else if (IsStringType(value))
				{
					// Strings always go through AddTextFormat, so any number format set on
					// CellFormat is replaced here.
					defaultCellFormat = _fontCache.AddTextFormat(CellFormat);

					_cell.DataType = _cellValueString;
					_cell.CellValue = _cellValue;
					_cellValue.Text = value as string;
					// Checking "\n" also catches "\r\n"; without wrap the line breaks would not
					// show in the cell.
					if(_cellValue.Text != null && (_cellValue.Text.Contains(Environment.NewLine) || _cellValue.Text.Contains("\n")))
						defaultCellFormat = _fontCache.AddTextWrap(defaultCellFormat);
				}
				else
				{
					// Any other type, enums included, is written as its invariant text.
					defaultCellFormat = _fontCache.AddTextFormat(CellFormat);

					_cell.DataType = _cellValueString;
					_cell.CellValue = _cellValue;
					_cellValue.Text = Convert.ToString(value, CultureInfo.InvariantCulture);
					if (_cellValue.Text != null)
					{
						if (_cellValue.Text.Contains(Environment.NewLine) || _cellValue.Text.Contains("\n"))
							defaultCellFormat = _fontCache.AddTextWrap(defaultCellFormat);
					}
				}

				if (defaultCellFormat != null)
				{
					_cell.StyleIndex = defaultCellFormat.Id;
				}
				else
					_cell.StyleIndex = null;

			}
			else
			{
				// A null value clears type, value and style so that a reused cell writes out
				// empty.
				_cell.DataType = null;
				_cell.CellValue = null;
				_cell.StyleIndex = null;
			}
		}

		private static bool IsNumericType(object o)
		{
			// Enums have integral type codes, so they are excluded first to keep them as text.
			if (o.GetType().IsEnum)
			{
				return false;
			}
			if (o is decimal)
			{
				return true;
			}

			switch (Type.GetTypeCode(o.GetType()))
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}

		private static bool IsDateType(object o)
		{
			return o is DateTime;
		}

		private static bool IsStringType(object o)
		{
			return o is string;
		}

	}
}
