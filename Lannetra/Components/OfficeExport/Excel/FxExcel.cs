/*
 * Checks for Excel by resolving the Excel.Application COM ProgID to a type, without creating an
 * instance.
 */
using System;
using Microsoft.Win32;


namespace Lannetra.Components.OfficeExport.Excel
{
	internal static class FxExcel
	{
		/// <summary>
		/// Determines whether [is excel installed].
		/// </summary>
		internal static bool IsExcelInstalled()
		{
			var versionAvailable = false;
			var excelType = Type.GetTypeFromProgID("Excel.Application");
			// A null type means the ProgID is not registered.
			if (excelType == null)
			{
				return versionAvailable;
			}
			versionAvailable = true;
			return versionAvailable;
		}

	}
}
