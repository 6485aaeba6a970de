/*
 * Keeps a stylesheet's custom number formats and gives each distinct format code one id. Append
 * reuses the id of an entry with the same FormatCode. Otherwise it adds the format, assigns the
 * next id and updates Count.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	internal class XLNumberingFormats : IXLNumberingFormats
	{
		public NumberingFormats NumberingFormats { get; private set; }

		public XLNumberingFormats(NumberingFormats numberingFormats)
		{
			NumberingFormats = numberingFormats;
		}

		// 3.8.30 numFmt (Number Format)
		private uint _iExcelIndex = 164;
		public uint Append(NumberingFormat numberingFormat)
		{
			if (numberingFormat == null)
				throw new ArgumentNullException("numberingFormat");
			uint index;
			if (TryGetId(numberingFormat, out index))
				return index;
			NumberingFormats.Append(numberingFormat);
			// Ids start at 164 and grow by one for each new format, so the first appended format
			// gets 164 and the second gets 165. The counter belongs to this instance and ignores
			// ids already in the collection.
			numberingFormat.NumberFormatId = _iExcelIndex++;
			NumberingFormats.Count = (uint) NumberingFormats.ChildElements.Count;
			return (uint) numberingFormat.NumberFormatId;
		}

		public bool TryGetId(NumberingFormat numberingFormat, out uint index)
		{
			index = 0;
			if (numberingFormat == null)
				return false;
			foreach (var fontElement in NumberingFormats.ChildElements)
			{
				var nf = fontElement as NumberingFormat;
				if (nf != null)
				{
					// Both entries must carry a FormatCode, and they match only on exact,
					// case-sensitive code text.
					if (nf.FormatCode.Value.Equals(numberingFormat.FormatCode.Value))
					{
						index = (uint) nf.NumberFormatId;
						return true;
					}
				}
			}
			return false;

		}
	}
}
