/*
 * Hosts the composite UI inside a user control rather than its own form, optionally under a parent
 * window. Initialise is the entry point: it sets up skinning, calls Run, docks the control when a
 * parent is set and passes the info provider to the configuration service. When the shell is
 * created, AfterShellCreated adds a second window workspace named "PresenterWorkspace". It
 * registers the same menu, status and toolbar extension sites and menu command adapter as the
 * form-based host. It also publishes WorkspaceStateChanged on the global
 * "Shell.WorkspaceStateChanged" topic.
 */
using System;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.UIElements;
using Tallatix.ApplicationFrame.CompositeUI.Commands;
using Valvavel.Core.Diagnostics.Logging;
using Microsoft.Win32;

using Tallatix.ApplicationFrame.CompositeUI.EventBroker;
using Tallatix.ApplicationFrame.Infrastructure.Events;

namespace Tallatix.ApplicationFrame.Infrastructure.Shell
{
	public class ShellHostUserControl : UserControlShellApplication<UserControlWorkItem, UserControlHost>
	{
		private IWin32Window _parent = null;
		private Menu _menu = null;
		Tallatix.ApplicationFrame.CompositeUI.WinForms.LUXWindowWorkspace _secondWorkspace;
		private object InfoProvider;

		protected override void AfterShellCreated()
		{
			base.AfterShellCreated();

			// Built with whatever _parent holds at this moment, so Parent has to be set before
			// Initialise calls Run; it may still be null.
			this._secondWorkspace = new Tallatix.ApplicationFrame.CompositeUI.WinForms.LUXWindowWorkspace(this._parent);
			base.RootWorkItem.Workspaces.Add(_secondWorkspace.Presenter, "PresenterWorkspace");

			#region Commands, UIExtensionSites

			RootWorkItem.Services.Get<ICommandAdapterMapService>().Register(typeof(MenuItem),
																			typeof(Tallatix.ApplicationFrame.Infrastructure.Commands.MenuItemCommandAdapter));

			RootWorkItem.Services.Get<IUIElementAdapterFactoryCatalog>().RegisterFactory(new MenuAdapterFactory());
			
			// Assigned before the "MainMenu" registration below, because MenuMain reads this
			// field.
			this._menu = new Menu();

			RootWorkItem.UIExtensionSites.RegisterSite("MainMenu", MenuMain);

			RootWorkItem.UIExtensionSites.RegisterSite("MainStatus", Shell.MainStatusStrip);
			RootWorkItem.UIExtensionSites.RegisterSite("MainToolbar", Shell.MainToolbarStrip);

			#endregion

			// Registers this object as the publisher of the topic through its
			// WorkspaceStateChanged event, so FireWorkspaceStateChanged reaches subscribers
			// anywhere under RootWorkItem.
			RootWorkItem.EventTopics["Shell.WorkspaceStateChanged"].AddPublication(this, "WorkspaceStateChanged", RootWorkItem, PublicationScope.Global);


		}

		private static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			HandleException(e.ExceptionObject as Exception);
		}

		private static void HandleException(Exception ex)
		{
			// Unlike the form host, this only logs; it neither alerts the user nor exits.
			if (ex == null)
				return;

			Log<ShellHostUserControl>.Debug("SHELLHOSTUSERCONTROL HandleException");
			Log<ShellHostUserControl>.Error("SHELLHOSTUSERCONTROL HandleException: " + ex.Message);
		}

		public System.Windows.Forms.IWin32Window Parent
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

		/// <summary>
		/// Theming is applied before Run so that controls created by the shell pick up the chosen
		/// skin.
		/// </summary>
		public virtual void Initialise(object infoProvider)
		{
			InfoProvider = infoProvider;

			#region Theming

			DevExpress.UserSkins.OfficeSkins.Register();
			DevExpress.UserSkins.BonusSkins.Register();

			System.Windows.Forms.Application.EnableVisualStyles();

			string styleName = System.Configuration.ConfigurationManager.AppSettings.Get("Skin");
			// With no "Skin" app setting, form skins are off and the Windows XP style is used.
			if (styleName == null)
			{
				DevExpress.Skins.SkinManager.DisableFormSkins();
				DevExpress.LookAndFeel.UserLookAndFeel.Default.SetWindowsXPStyle();
			}
			else
			{
				// The default 1 applies when the value is absent. Form skins are enabled only for
				// an int 0; 1, a non-int value or a missing key (null) all disable them.
				object enableSkinning = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Tallatix", "EnableSkinning", 1);
				if (enableSkinning is int && (int)enableSkinning == 0)
					DevExpress.Skins.SkinManager.EnableFormSkins();
				else
					DevExpress.Skins.SkinManager.DisableFormSkins();

				DevExpress.LookAndFeel.UserLookAndFeel.Default.SetStyle(DevExpress.LookAndFeel.LookAndFeelStyle.Skin, false, false, styleName);
			}

			#endregion

			Run();

			// Fill docking applies only when hosted under a parent window.
			if (_parent!=null)
				UserControlShell.Dock = System.Windows.Forms.DockStyle.Fill;

			RootWorkItem.Services.Get<Tallatix.PayrollModules.ConfigurationService.IConfigurationService>().SetInfoProvider(infoProvider);
		}

		public Tallatix.ApplicationFrame.CompositeUI.WinForms.TabWorkspace PrimaryWorkspace
		{
			get
			{
				return base.Shell.PrimaryWorkspace;
			}
		}

		[EventPublication("Shell.WorkspaceStateChanged", PublicationScope.Global)]
		public event EventHandler<EventArgs<string>> WorkspaceStateChanged;

		/// <summary>
		/// Raises the event with the given class name; does nothing when no handler is attached.
		/// </summary>
		public void FireWorkspaceStateChanged(string pActiveDocumentClassName)
		{
			if (WorkspaceStateChanged != null)
				WorkspaceStateChanged(this, new EventArgs<string>(pActiveDocumentClassName));
		}
	}
}
