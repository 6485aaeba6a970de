/*
 * Wraps one OpenXml Fill and resolves its index in a shared fills container. An index the
 * container already reports is reused, and otherwise the fill is appended. Two fills are equal by
 * index once both are saved, and by their serialized XML before that.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	/// <summary>
	/// Class for each Fill entry in the fills.xml-file.
	/// <br></br>
	/// Must derive from XLElement.
	/// </summary>
	internal class XLFill : XLElement
	{
		private readonly IXLFills _fills;

		public Fill Fill { get; private set; }

		public XLFill(IXLFills fills, Fill fill)
		{
			_fills = fills;
			Fill = fill;
		}

		protected override uint GetIdInternal()
		{
			uint index;
			// The lookup comes first so that a fill already in the container is not added twice.
			if (!_fills.TryGetId(Fill, out index))
			{
				index = _fills.Append(Fill);
			}
			return index;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as XLFill;
			var equals = false;
			if (other != null)
			{
				if (other.Saved && Saved)
				{
					equals = other.GetId() == GetId();
				}
				else
				{

					equals = other.Fill.OuterXml.Equals(Fill.OuterXml);
				}
			}
			return equals;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		protected override uint AppendInternal()
		{
			return _fills.Append(Fill);
		}
	}
}
