using System;

namespace Tallatix.ApplicationFrame.Infrastructure.WinForms.Constants
{
	/// <summary>
	/// Define system tray / taskbar names in cs layer - depends on uses in Clixs Extensions
	/// </summary>
	public class IuiExtensionSiteNames
	{
        /// <summary>UIExtensionSite Mainmenu</summary>
        public const String MainMenu = "MainMenu";

        /// <summary>UIExtensionSite Toolbar</summary>
        public const String MainToolbar = "MainToolbar";

        /// <summary>UIExtensionSite Status</summary>
        public const String MainStatus = "MainStatus";
    }
}
