/*
 * Hosts the composite UI in a standalone ShellForm window. Once the base has created the shell,
 * AfterShellCreated registers a menu adapter factory and creates a fresh Menu. It then registers
 * that menu and the form's status and toolbar strips as the "MainMenu", "MainStatus" and
 * "MainToolbar" extension sites. It also maps MenuItem to MenuItemCommandAdapter so commands can
 * bind to menu items. HandleException logs an exception, tells the user and exits the Windows
 * Forms application.
 */
using System;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.UIElements;
using Tallatix.ApplicationFrame.CompositeUI.Commands;
using Valvavel.Core.Diagnostics.Logging;

namespace Tallatix.ApplicationFrame.Infrastructure.Shell 
{
	public class ShellHostApplication : SmartClientApplication<WorkItem, ShellForm>
	{
		private System.Windows.Forms.Control _parent = null;
		private Menu _menu = null;

		public System.Windows.Forms.Control Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
			}
		}

		public Menu MenuMain
		{
			get
			{
				return _menu;
			}
			set
			{
				_menu = value;
			}
		}

		protected override void AfterShellCreated()
		{
			base.AfterShellCreated();

			this.RootWorkItem.Services.Get<IUIElementAdapterFactoryCatalog>().RegisterFactory(new MenuAdapterFactory());
			// Must precede the "MainMenu" registration, since MenuMain returns this field; it also
			// replaces any Menu set through MenuMain earlier.
			_menu =  new Menu();

			RootWorkItem.UIExtensionSites.RegisterSite("MainMenu", MenuMain);
			RootWorkItem.UIExtensionSites.RegisterSite("MainStatus", Shell.MainStatusStrip);
			RootWorkItem.UIExtensionSites.RegisterSite("MainToolbar", Shell.MainToolbarStrip);

			RootWorkItem.Services.Get<ICommandAdapterMapService>().Register(typeof(MenuItem),
																			typeof(Tallatix.ApplicationFrame.Infrastructure.Commands.MenuItemCommandAdapter));
		}

		private static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			HandleException(e.ExceptionObject as Exception);
		}

		private static void HandleException(Exception ex)
		{
			// A non-Exception ExceptionObject arrives here as null and is ignored.
			if (ex == null)
				return;

			Log<ShellHostApplication>.Debug("SHELLHOSTAPPLICATION HandleException");
			Log<ShellHostApplication>.Error("SHELLHOSTAPPLICATION HandleException: " + ex.Message);

			MessageBox.Show("An unhandled exception occurred, and the application is terminating. For more information, see your Application event log.");

			System.Windows.Forms.Application.Exit();
		}

		protected override void Start()
		{
			base.Start();
		}

	}
}
