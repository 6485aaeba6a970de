/*
 * Event data that carries a single file path, set at construction and exposed read-only.
 */
using System;

namespace Lannetra.Components.OfficeExport.Excel
{
	public class TemporaryModeEventArgs : EventArgs
	{
		private readonly string _filePath;

		public TemporaryModeEventArgs(string filePath)
		{
			_filePath = filePath;
		}

		public string FilePath
		{
			get { return _filePath; }
		}
	}
}
