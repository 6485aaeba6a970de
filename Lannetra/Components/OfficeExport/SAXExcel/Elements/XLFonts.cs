using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	internal class XLFonts : XLElementsContainer<Fonts, Font>, IXLFonts
	{
		/// <summary>
		/// Gets the fonts.
		/// </summary>
		/// <value>The fonts.</value>
		public Fonts Fonts
		{
			get { return Container; }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="XLFonts"/> class.
		/// </summary>
		/// <param name="fonts">The fonts.</param>
		public XLFonts(Fonts fonts)
			: base(fonts)
		{

		}

		protected override uint UpdateCount()
		{
			// The Count attribute must match the children after every append.
			Fonts.Count = UInt32Value.FromUInt32((uint)Fonts.ChildElements.Count);
			return (uint)Fonts.Count;
		}
	}
}
