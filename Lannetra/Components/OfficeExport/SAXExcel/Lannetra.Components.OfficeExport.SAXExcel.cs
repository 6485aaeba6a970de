/*
 * Derives and caches cell formats for spreadsheet export. Each Add method takes a cell's format,
 * or the stylesheet default when it is null, changes the result of its Clone, and remembers that
 * result under the source format, so later calls with an equal source get the same derived
 * instance. Three methods put in a fixed numbering format for date, decimal or text output, and
 * AddTextWrap turns on wrapped text. Each kind has its own dictionary, so calls can be chained:
 * wrapping the result of AddDateFormat is cached under that date format, not under the original
 * one.
 */
using System.Collections.Generic;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using Lannetra.Components.OfficeExport.SAXExcel.Elements;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel
{
	class XLCellFormatCache : IXLCellFormatCache
	{
		private readonly XLStylesheet _stylesheet;
		/// <summary>
		/// Built once in the constructor and shared by every derived format of the matching kind.
		/// </summary>
		private readonly XLBasicNumberingFormat _dateNumberingFormat;
		private readonly XLBasicNumberingFormat _decimalNumberingFormat;
		private readonly XLBasicNumberingFormat _textNumberingFormat;

		/// <summary>
		/// Maps each source format to the format handed out for it, so repeated requests for an
		/// equal source reuse one derived format instead of adding new ones.
		/// </summary>
		private readonly Dictionary<IXLCellFormat, IXLCellFormat> _dateFormats = new Dictionary<IXLCellFormat, IXLCellFormat>();
		private readonly Dictionary<IXLCellFormat, IXLCellFormat> _decimalFormats = new Dictionary<IXLCellFormat, IXLCellFormat>();
		private readonly Dictionary<IXLCellFormat, IXLCellFormat> _textFormats = new Dictionary<IXLCellFormat, IXLCellFormat>();
		private readonly Dictionary<IXLCellFormat, IXLCellFormat> _textWraps = new Dictionary<IXLCellFormat, IXLCellFormat>();

		public XLCellFormatCache(XLStylesheet stylesheet)
		{
			this._stylesheet = stylesheet;

			_dateNumberingFormat = new XLBasicNumberingFormat(14);
			_decimalNumberingFormat = new XLBasicNumberingFormat(4);
			_textNumberingFormat = new XLBasicNumberingFormat(49);
		}

		public IXLCellFormat AddDateFormat(IXLCellFormat cellFormat)
		{
			// Default-Format holen wenn das Format der Zelle NULL ist
			if (cellFormat == null)
				cellFormat = this._stylesheet.DefaultCellFormat;

			IXLCellFormat newFormat;
			// The default format is a key like any other, so all cells without their own format
			// share one derived date format.
			if (!this._dateFormats.TryGetValue(cellFormat, out newFormat))
			{
				newFormat = cellFormat.Clone();
				newFormat.NumberingFormat = this._dateNumberingFormat;

				this._dateFormats.Add(cellFormat, newFormat);
			}

			return newFormat;
		}

		public IXLCellFormat AddDecimalFormat(IXLCellFormat cellFormat)
		{
			// Default-Format holen wenn das Format der Zelle NULL ist
			if (cellFormat == null)
				cellFormat = this._stylesheet.DefaultCellFormat;

			IXLCellFormat newFormat;
			if (!this._decimalFormats.TryGetValue(cellFormat, out newFormat))
			{
				newFormat = cellFormat.Clone();
				newFormat.NumberingFormat = this._decimalNumberingFormat;


				this._decimalFormats.Add(cellFormat, newFormat);
			}

			return newFormat;
		}

		public IXLCellFormat AddTextFormat(IXLCellFormat cellFormat)
		{
			// Default-Format holen wenn das Format der Zelle NULL ist
			if (cellFormat == null)
				cellFormat = this._stylesheet.DefaultCellFormat;

			IXLCellFormat newFormat;
			if (!this._textFormats.TryGetValue(cellFormat, out newFormat))
			{
				newFormat = cellFormat.Clone();
				newFormat.NumberingFormat = this._textNumberingFormat;

				this._textFormats.Add(cellFormat, newFormat);
			}

			return newFormat;
		}

		public IXLCellFormat AddTextWrap(IXLCellFormat cellFormat)
		{
			// Default-Format holen wenn das Format der Zelle NULL ist
			if (cellFormat == null)
				cellFormat = this._stylesheet.DefaultCellFormat;

			IXLCellFormat newFormat;
			if (!this._textWraps.TryGetValue(cellFormat, out newFormat))
			{
				newFormat = cellFormat.Clone();

				// An Alignment is created only when it is missing, so an existing alignment keeps
				// its other settings and only WrapText changes.
				if (newFormat.Alignment == null)
				{
					newFormat.Alignment = new Alignment();
				}

				newFormat.Alignment.WrapText = BooleanValue.FromBoolean(true);

				this._textWraps.Add(cellFormat, newFormat);
			}

			return newFormat;
		}
	}
}
