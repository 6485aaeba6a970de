using Lannetra.Components.OfficeExport.Excel;
using Lannetra.Components.OfficeExport.SAXExcel;
using Lannetra.Components.OfficeExport.SAXExcel.Elements;
using Lannetra.Components.OfficeExport.SAXExcel.LexSheet;

namespace Lannetra.Components.OfficeExport.SAXExcel.LexSheet
{
	public enum EnumPageOrientation
	{
		// ReSharper disable once InconsistentNaming
		Default,

		// ReSharper disable once InconsistentNaming
		Landscape,

		// ReSharper disable once InconsistentNaming
		Portrait
	}

	internal interface IDataIterator
	{
		void IterateAndProcessData();
	}
}
