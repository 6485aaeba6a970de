/*
 * Wraps one OpenXml CellFormat together with the font, fill and number-format wrappers it refers
 * to. Setting any of these stores that wrapper's Id in the CellFormat and turns on the matching
 * Apply flag. An index is found through the shared cell-formats container: an index the container
 * already reports for this CellFormat is reused, and otherwise the format is appended. Two formats
 * are equal by container index once both are saved, and by their serialized XML before that.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	/// <summary>
	/// A cell format contains references to all the formatting objects(Font, Fill, Border, Number format).
	/// </summary>
	internal class XLCellFormat : XLElement, IXLCellFormat
	{
		private XLFill _fill;
		private XLFont _font;
		private IXLBaseNumberingFormat _basicNumberingFormat;
		private readonly IXLCellFormats _cellFormats;

		public Alignment Alignment
		{
			get { return CellFormat.Alignment; }
			set
			{
				CellFormat.Alignment = value;
				CellFormat.ApplyAlignment = BooleanValue.FromBoolean(true);
			}
		}

		public CellFormat CellFormat { get; private set; }

		public XLFill Fill
		{
			get { return _fill; }
			set
			{
				// Reading value.Id resolves the fill's index before any field changes, so a null
				// fill fails here and leaves this format untouched.
				CellFormat.FillId = value.Id;
				CellFormat.ApplyFill = BooleanValue.FromBoolean(true);
				_fill = value;
			}
		}

		public XLFont Font
		{
			get { return _font; }
			set
			{
				CellFormat.FontId = value.Id;
				CellFormat.ApplyFont = BooleanValue.FromBoolean(true);
				_font = value;
			}
		}

		/// <summary>
		/// Gets or sets the numbering format.
		/// </summary>
		/// <value>The numbering format.</value>
		public IXLBaseNumberingFormat NumberingFormat
		{
			get { return _basicNumberingFormat; }
			set
			{
				// XLCell's SetValue treats NumberFormatId 0 as meaning no number format was
				// chosen, and only then adds a default decimal or date format.
				CellFormat.NumberFormatId = value.Id;
				CellFormat.ApplyNumberFormat = BooleanValue.FromBoolean(true);
				_basicNumberingFormat = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XLCellFormat"/> class.
		/// </summary>
		/// <param name="cellformats">The cellformats.</param>
		/// <param name="cellFormat">The collection type CellFormat</param>
		public XLCellFormat(IXLCellFormats cellformats, CellFormat cellFormat)
		{
			_cellFormats = cellformats;
			CellFormat = cellFormat;
		}

		protected override uint GetIdInternal()
		{
			uint index;
			// The lookup comes first so that a CellFormat the container already holds is not
			// appended a second time.
			if (!_cellFormats.TryGetId(CellFormat, out index))
			{
				index = _cellFormats.Append(CellFormat);
			}
			return index;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as XLCellFormat;
			var equals = false;
			if (other != null)
			{
				// Before saving, only the XML is compared, so two unsaved formats with identical
				// attributes and child elements count as equal.
				if (other.Saved && Saved)
				{
					equals = other.GetId() == GetId();
				}
				else
				{

					equals = other.CellFormat.OuterXml.Equals(CellFormat.OuterXml);
				}
			}
			return equals;
		}

		public override int GetHashCode()
		{
			return GetId().GetHashCode();
		}


		public IXLCellFormat Clone()
		{
			// The CellFormat XML is deep-copied, so changing the clone's alignment or ids leaves
			// this format unchanged. The fill, font and numbering wrappers are shared, and the
			// private fields are assigned directly so the setters and their Id reads do not run
			// again.
			var clonedCellFormat = CellFormat.CloneNode(true) as CellFormat;
			return new XLCellFormat(_cellFormats, clonedCellFormat)
			{
				_fill = _fill,
				_font = _font,
				_basicNumberingFormat = _basicNumberingFormat
			};
		}

		protected override uint AppendInternal()
		{
			return _cellFormats.Append(CellFormat);
		}
	}
}
