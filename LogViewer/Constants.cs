/*
 * Holds the fixed strings for the log viewer: the window title, a label for the general company
 * entry, a setup history file path, and level and area names.
 */
using System;

namespace LogViewer
{
	class Constants
	{
		public const String ProgramTitle = "Tallatix Ereignisabfolge";
        public const String CompanyNameGeneral = "<Allgemein>";
        public const string TallatixSetupHistorySubPath = @"Tallatix\Setup Historie\Setup Historie.txt";
		public class Level
		{
			public const String Info = "Info";
		}

		public class Bereich
		{
			public const String None = "";
			public const String Installation = "Installation";
		}

	}
}
