/*
 * Holds the fixed file and folder names and the title used by the Datacenter, together with a path
 * helper. The private constructor allows no instances.
 */
using System;

namespace Tallatix.DataExchange
{
	/// <summary>
	/// Utility class for Datacenter.
	/// </summary>
	internal class Util
	{
		private Util()
		{
		}

		public static string OptionsFileName { get { return "Options.xml"; } }

		public static string HistoryFolderName { get { return "Datenaustausch"; } }

		public static string ImportFolderName { get { return "Datenimport"; } }

		public static string ExportFolderName { get { return "Datenexport"; } }

		public static string Title { get { return "Datenaustausch-Center"; } }

		/// <summary>
		/// Swaps forward slashes for backslashes and makes sure the path ends in one: "C:/Data"
		/// becomes "C:\Data\". A null or empty path is left unchanged.
		/// </summary>
		public static void NormalizePath(ref string path)
		{
			if (path != null && path.Length > 0)
			{
				path = path.Replace('/', '\\');
				if (!path.EndsWith("\\"))
				{
					path = path + "\\";
				}
			}
		}
	}
} //Tallatix.DataExchange
