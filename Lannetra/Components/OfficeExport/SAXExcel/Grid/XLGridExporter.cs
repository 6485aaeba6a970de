/*
 * Builds a grid spreadsheet from a cached grid data provider and writes it to the named file.
 * Deriving from MarshalByRefObject lets callers in another application domain use it by reference.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Lannetra.Components.OfficeExport.SAXExcel.Grid
{
    /// <summary>
    /// Erzeugt ein Excel-Sheet aus einem GridDataProvider
    /// </summary>
    internal class XLGridExporter : MarshalByRefObject
    {
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void WriteSaxDocument(ICachedGridDataProvider dataProvider, string filename)
        {
            XLGridSpreadsheet gridSpreadsheet = new XLGridSpreadsheet(dataProvider);
            gridSpreadsheet.WriteSaxDocument(filename);
        }
    }
}
