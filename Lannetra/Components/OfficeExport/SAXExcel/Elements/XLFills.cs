using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using Lannetra.Components.OfficeExport.SAXExcel.Interfaces;

namespace Lannetra.Components.OfficeExport.SAXExcel.Elements
{
	internal class XLFills : XLElementsContainer<Fills, Fill>, IXLFills
	{
		public Fills Fills
		{
			get { return Container; }
		}

		public XLFills(Fills fills)
			: base(fills)
		{
		}

		protected override uint UpdateCount()
		{
			Fills.Count = UInt32Value.FromUInt32((uint)Fills.ChildElements.Count);
			return (uint)Fills.Count;
		}
	}
}
