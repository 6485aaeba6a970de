/*
 * Opens context help for a class name by looking it up in the shared HelpItemDetails map, building
 * the file path from the configured "help" directory, and handing the command and topic to an
 * LXHelpClass object. When the class has no entry, the user is warned and the "defaultHelpfile"
 * entry is used instead; if that is missing too, a second warning is shown and no help opens.
 * ShowHelp uses the extended call carrying product line, variant and demo flag only when all three
 * configuration values are ints. ConfigurationService is supplied by the framework and is read on
 * every call, so it must be set before CallHelp runs.
 */
using System;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.HelpProvider.Interface;
using Tallatix.PayrollModules.ConfigurationService;
using LxHhlp10;

namespace Tallatix.ApplicationFrame.Modules.HelpProvider.Services
{
	/// <summary>
	/// Registered with the composite UI framework as the implementation of IHelpProviderService.
	/// </summary>
	[Service(typeof(IHelpProviderService))]
	public class HelpProviderService : IHelpProviderService
	{
		private IConfigurationService _configurationService;

		/// <summary>
		/// Injected by the framework; both CallHelp and ShowHelp read it, so it must be assigned
		/// first.
		/// </summary>
		[ServiceDependency]
		public IConfigurationService ConfigurationService
		{
			get { return _configurationService; }
			set { _configurationService = value; }
		}

		#region IHelpProviderService Members

		public void CallHelp(string className)
		{
			Tallatix.HelpProvider.HelpItem item;
			string helpItem;
			// The first access to HelpItemDetails loads and parses the whole help item list.
			if (Tallatix.HelpProvider.HelpProviderParameters.HelpItemDetails.ContainsKey(className))
			{
				item = Tallatix.HelpProvider.HelpProviderParameters.HelpItemDetails[className];
				// Joined with a literal backslash, so a help directory "Help" and FilePath
				// "pay.chm" give "Help\pay.chm".
				helpItem = ConfigurationService.GetPath("help") + "\\" + item.FilePath;
				// A window handle of 0 means no caller window is passed.
				ShowHelp(0, helpItem, item.Command, item.Topic);
			}
			else
			{
				string helpItemDetails;
				// This app setting is only shown in the warning text; the lookup itself does not
				// use it.
				helpItemDetails = System.Configuration.ConfigurationManager.AppSettings.Get("HelpItemDetails");
				MessageBox.Show("Es wurden keine Eintrage zur Hilfe der Klasse " + className + " gefunden. (" + helpItemDetails + ")",
								"Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				// The fallback is an ordinary entry in the same map under the fixed key
				// "defaultHelpfile".
				if (Tallatix.HelpProvider.HelpProviderParameters.HelpItemDetails.ContainsKey("defaultHelpfile"))
				{
					item = Tallatix.HelpProvider.HelpProviderParameters.HelpItemDetails["defaultHelpfile"];
					helpItem = ConfigurationService.GetPath("help") + "\\" + item.FilePath;
					ShowHelp(0, helpItem, item.Command, item.Topic);
				}
				else
					MessageBox.Show("Kein Eintrag fur die allgemeine Hilfedatei wurde gefunden. (defaultHelpfile - " + helpItemDetails + ")",
								"Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);				
			}		
		}

		#endregion

		private void ShowHelp(Int32 hWndCaller, String bstrFile, Int32 lCommand, Int32 lData)
		{
			// Each value is read as object so that a missing or non-integer entry can be detected
			// below instead of failing a cast.
			object ProductLine = ConfigurationService.GetConfiguration<object>("ProductLine");
			object ProductVariant = ConfigurationService.GetConfiguration<object>("ProductVariant");
			object Demoversion = ConfigurationService.GetConfiguration<object>("Demoversion");
			
			// Only when all three are boxed ints are they unboxed into the enum and int arguments.
			if (ProductLine != null && ProductLine is int && ProductVariant != null && ProductVariant is int && Demoversion != null && Demoversion is int)
			{
				eProductLine eProductLine = (eProductLine)ProductLine;
				eProductVariant eProductVariant = (eProductVariant)ProductVariant;
				Int32 iDemoVersion = (Int32)Demoversion;

				ILXHelp2 _helpObj = (ILXHelp2)new LXHelpClass();
				_helpObj.CallHelpEx(hWndCaller, bstrFile, lCommand, lData, eProductLine, eProductVariant, iDemoVersion);
			}
			else
			{
				// old interface version - General-Configurationfile does not exist
				ILXHelp2 _helpObj = (ILXHelp2)new LXHelpClass();
				_helpObj.CallHelp(hWndCaller, bstrFile, lCommand, lData);
			}
		} 
	}
}
