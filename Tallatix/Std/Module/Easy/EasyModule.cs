/*
 * Adds an "Archivierung" group to a navigation bar under application number 9, with a local
 * assistant item only when the registry install path holds the assistant executable, and an online
 * item without that check. Item IDs 901 and 902 match the values in EasyCmd.
 */
using Tallatix.Common.UI.Navigation;
using Tallatix.Std.Module.Interfaces;
using Microsoft.Win32;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Tallatix.Std.Module.Easy
{
	public class EasyModule : IModule
	{
		private bool EasyIsInstalled()
		{
			// A missing or non-string registry value becomes null through "as", so the check below
			// returns false.
			string pathToExe = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Tallatix archivierung", "InstallPath", string.Empty) as string;
			return !string.IsNullOrEmpty(pathToExe) &&
				   File.Exists(Path.Combine(pathToExe, @"Tallatix Archivierungsassistent.exe"));
		}

		#region IModule Member

		public string Name
		{
			get { return "Easy"; }
		}

		public long AppNr
		{
			get { return 9L; }
		}

		public void FillNavigationBar(ulong pos, LxInformation.ILxInformation info, IPanelGroups40  panelGroups)
		{
			if ((panelGroups != null))
			{
				// Invariant culture keeps the group key "9" the same under every user locale.
				string appNrStr = AppNr.ToString(CultureInfo.InvariantCulture);
				IPanelGroup40 easyPanelGroup = panelGroups.Add(pos, "Archivierung", appNrStr);

				if ((easyPanelGroup != null))
				{
					IPanelItems40  panelItems = easyPanelGroup.Items;
					if ((panelItems != null))
					{
						if (EasyIsInstalled()) panelItems.Add(901, "Archivierungsassistent", @"lfo://Easy?commandid=0x0001");
						panelItems.Add(902, "Online Archivierung", @"lfo://Easy?commandid=0x0002");
					}
				}
			}
		}

		public void Init(IPanel40  navigationBar)
		{

		}

		#endregion
	}

	[ComVisible(true)]
	[Description("Command ID's for Easy")]
	public enum EasyCmd
	{
		/// <summary>
		/// Apart from None, these values equal the item IDs passed to panelItems.Add.
		/// </summary>
		None = 0,
		ArchivingAssi = 901, 
		OnlineArchive = 902
	}
}
