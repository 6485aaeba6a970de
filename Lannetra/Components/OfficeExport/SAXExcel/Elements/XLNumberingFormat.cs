using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	/// <summary>
	/// A custom number format (numFmt); its id is the numFmtId given by the collection.
	/// </summary>
	internal class XLNumberingFormat : XLElement, IXLBaseNumberingFormat
	{
		private readonly IXLNumberingFormats _numberingFormats;

		public NumberingFormat NumberingFormat { get; private set; }

		public XLNumberingFormat(IXLNumberingFormats numberingFormats, NumberingFormat numberingFormat)
		{
			_numberingFormats = numberingFormats;
			NumberingFormat = numberingFormat;
		}

		protected override uint GetIdInternal()
		{
			uint index;
			if (!_numberingFormats.TryGetId(NumberingFormat, out index))
			{
				index = _numberingFormats.Append(NumberingFormat);
			}
			return index;
		}

		protected override uint AppendInternal()
		{
			return _numberingFormats.Append(NumberingFormat);
		}
	}

	/// <summary>
	/// A built-in number format, known by its fixed id (e.g. 14 date, 4 "#,##0.00", 49 text).
	/// </summary>
	internal class XLBasicNumberingFormat : IXLBaseNumberingFormat
	{
		public XLBasicNumberingFormat(uint id)
		{
			Id = id;
		}

		public uint Id { get; private set; }
	}
}
