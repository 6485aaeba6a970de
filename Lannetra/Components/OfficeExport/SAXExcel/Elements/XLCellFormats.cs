using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	internal class XLCellFormats : XLElementsContainer<CellFormats, CellFormat>, IXLCellFormats
	{
		/// <summary>
		/// Gets the cell formats.
		/// </summary>
		/// <value>The cell formats.</value>
		public CellFormats CellFormats
		{
			get { return Container; }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="XLCellFormats"/> class.
		/// </summary>
		/// <param name="cellFormats">The cellformat collection</param>
		public XLCellFormats(CellFormats cellFormats)
			: base(cellFormats)
		{

		}

		protected override uint UpdateCount()
		{
			// The Count attribute has to match the number of children after every append.
			CellFormats.Count = (uint)CellFormats.ChildElements.Count;
			return (uint)CellFormats.Count;
		}
	}
}
