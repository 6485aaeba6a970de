/*
 * Wraps one OpenXml Font and resolves its index in a shared fonts container, reusing an index the
 * container reports before appending. Equality follows the fill and cell-format wrappers: indexes
 * once both are saved, serialized XML otherwise.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	internal class XLFont : XLElement
	{
		private readonly IXLFonts _fonts;

		public Font Font{ get; private set; }

		public XLFont(IXLFonts fonts, Font font)
		{
			_fonts = fonts;
			Font = font;
		}

		public XLFont Clone()
		{
			// The Font element is deep-copied but the container is kept, so the copy can be edited
			// and then get its own index.
			var clonedFont = Font.CloneNode(true) as Font;
			return new XLFont(_fonts, clonedFont);
		}

		protected override uint GetIdInternal()
		{
			uint index;
			if (!_fonts.TryGetId(Font, out index))
			{
				index = _fonts.Append(Font);
			}
			return index;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var other = obj as XLFont;
			var equals = false;
			if (other != null)
			{
				if (other.Saved && Saved)
				{
					equals = other.GetId() == GetId();
				}
				else
				{

					equals = other.Font.OuterXml.Equals(Font.OuterXml);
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
			return _fonts.Append(Font);
		}
	}
}
