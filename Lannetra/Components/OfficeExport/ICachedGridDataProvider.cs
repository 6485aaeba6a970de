/*
 * Extends the grid data provider with a bulk fetch that takes a row number and returns a jagged
 * array of objects.
 */
namespace Lannetra.Components.OfficeExport
{
	internal interface ICachedGridDataProvider : IGridDataProvider
	{
		object[][] GetTwentyRows(int row);
	}
}
