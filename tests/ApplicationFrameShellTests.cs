using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using LxHhlp10;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.Commands;
using Tallatix.ApplicationFrame.CompositeUI.EventBroker;
using Tallatix.ApplicationFrame.CompositeUI.Services;
using Tallatix.ApplicationFrame.GlobalEventSource.Services;
using Tallatix.ApplicationFrame.Infrastructure;
using Tallatix.ApplicationFrame.Infrastructure.Shell;
using Tallatix.ApplicationFrame.Modules.HelpProvider.Services;
using Tallatix.PayrollModules.ConfigurationService;
using Tallatix.ApplicationFrame.Modules.SessionInstanceInit;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Core.Objects;
using Xunit;
using MenuItem = Tallatix.ApplicationFrame.Infrastructure.MenuItem;

namespace Tests
{
    /// <summary>
    /// The frame's shells and modules: 108's shells over 110's application bases, the profile catalog,
    /// the menu, help.
    /// </summary>
    public class ApplicationFrameShellTests
    {
        /// <summary>
        /// The form shell, shown without entering a message loop of its own.
        /// </summary>
        public class ShownShellHostApplication : ShellHostApplication
        {
            protected override void Start()
            {
                Shell.Show();
                Application.DoEvents();
            }
        }

        public class CompanySelectionHandler
        {
            public int Runs;

            [CommandHandler("ShowCompanySelection")]
            public void OnShowCompanySelection(object sender, EventArgs e) { Runs++; }
        }

        [Fact]
        public void FrameStartsWithTheCatalogsModulesAndRunsAMenuCommand()
        {
            ShownShellHostApplication application = new ShownShellHostApplication();
            application.Run();
            try
            {
                WorkItem root = application.RootWorkItem;
                Assert.Equal(new[] { "Tallatix.PayrollModules.ConfigurationService", "Tallatix.ApplicationFrame.GlobalEventSource", "Tallatix.ApplicationFrame.Modules.SessionInstanceInitStd", "Tallatix.ApplicationFrame.Modules.HelpProvider" },
                             root.Services.Get<IModuleLoaderService>().LoadedModules.Select(m => m.Name).ToArray());
                Assert.NotNull(root.Services.Get<IGlobalEventSourceService>());
                Assert.IsType<HelpProviderService>(root.Services.Get<IHelpProviderService>());
                Assert.Same(root.Services.Get<IConfigurationService>(), ((HelpProviderService)root.Services.Get<IHelpProviderService>()).ConfigurationService);
                Assert.True(application.Shell.Visible);
                Assert.Same(application.Shell.PrimaryWorkspace, root.Workspaces[ShellUIParts.PrimaryWorkspace]);

                CompanySelectionHandler handler = root.Items.AddNew<CompanySelectionHandler>();
                MenuItem parent = new MenuItem("Stammdaten", true, true, MenuItemType.Popup, MenuItemPosition.EndParentMenuItem, "MainMenu", "", null);
                MenuItem item = new MenuItem("Firma", true, true, MenuItemType.Button, MenuItemPosition.EndParentMenuItem, "Stammdaten", "", null);
                root.UIExtensionSites["MainMenu"].Add(parent);
                root.UIExtensionSites["MainMenu"].Add(item);
                root.Commands["ShowCompanySelection"].AddInvoker(item, "Click");
                Assert.Equal(new[] { parent, item }, application.MenuMain.Items.ToArray());
                application.Shell.RefreshMenu();

                ToolStripMenuItem menu = (ToolStripMenuItem)application.Shell.MainMenuBar.Items[0];
                menu.DropDownItems[0].PerformClick();
                root.Commands["ShowCompanySelection"].Status = CommandStatus.Disabled;
                Assert.False(item.Enabled);
                menu.DropDownItems[0].PerformClick();

                Assert.Equal("Stammdaten", menu.Text);
                Assert.Equal(1, handler.Runs);
            }
            finally
            {
                application.Shell.Close();
            }
        }

        [Fact]
        public void SessionInitModuleOpensTheDatabase()
        {
            ShownShellHostApplication application = new ShownShellHostApplication();
            application.Run();
            try
            {
                ISessionInstance session = application.RootWorkItem.Services.Get<ISessionInstanceInitService>().Instance;
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "frame" + Guid.NewGuid().ToString("N") + ".db");
                session.Context.GetProviderInstance("Standard").DataSource = file;

                ICompanyManager companies = session.GetManager<ICompanyManager>();
                Company company = new Company(session, new DefaultPersister<CompanyEntity>(session.Context), companies);
                company.MarkNew();
                company.Name = "Muster GmbH";
                company.Save();

                Assert.True(session.Initialized);
                Assert.True(System.IO.File.Exists(file));
                Assert.Equal("Muster GmbH", companies.OpenAlternateCompany(company.Id).Name);
            }
            finally
            {
                application.Shell.Close();
            }
        }

        /// <summary>
        /// Runs the shell in an application domain whose configuration names the help topics, as ShellHost's does.
        /// </summary>
        public class HelpRun : MarshalByRefObject
        {
            public string[] CallHelp(string className)
            {
                ShownShellHostApplication application = new ShownShellHostApplication();
                application.Run();
                try
                {
                    application.RootWorkItem.Services.Get<IConfigurationService>().SetInfoProvider(new Hashtable { { "helpPath", "/opt/help" } });
                    application.RootWorkItem.Services.Get<IHelpProviderService>().CallHelp(className);
                    HelpRequest request = LXHelpClass.Requests.Last();
                    return new[] { request.File, request.Command.ToString(), request.Topic.ToString() };
                }
                finally
                {
                    application.Shell.Close();
                }
            }
        }

        [Fact]
        public void HelpOpensAtTheTopicOfTheView()
        {
            string config = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(config, "<configuration><appSettings><add key=\"HelpItemDetails\" value=\"HelpItemDetails.xml\" /></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("help", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config
            });
            try
            {
                HelpRun run = (HelpRun)domain.CreateInstanceAndUnwrap(typeof(HelpRun).Assembly.FullName, typeof(HelpRun).FullName);

                Assert.Equal(new[] { "/opt/help\\frame.chm", "15", "100" }, run.CallHelp(typeof(ShellForm).FullName));
            }
            finally
            {
                AppDomain.Unload(domain);
                System.IO.File.Delete(config);
            }
        }

        public class WorkspaceStateSubscriber
        {
            public string ActiveDocument;

            [EventSubscription("Shell.WorkspaceStateChanged")]
            public void OnWorkspaceStateChanged(object sender, EventArgs<string> e) { ActiveDocument = e.Data; }
        }

        [Fact]
        public void UserControlShellDocksIntoAHostWindow()
        {
            using (Form hostWindow = new Form())
            {
                ShellHostUserControl shell = new ShellHostUserControl();
                shell.Parent = hostWindow;
                shell.Initialise(new Hashtable { { "ProductLine", 3 } });
                hostWindow.Controls.Add(shell.UserControlShell);
                hostWindow.Show();
                WorkspaceStateSubscriber subscriber = shell.RootWorkItem.Items.AddNew<WorkspaceStateSubscriber>();

                shell.FireWorkspaceStateChanged("idLogeProInfoDoc");

                Assert.Equal(DockStyle.Fill, shell.UserControlShell.Dock);
                Assert.True(shell.UserControlShell.Visible);
                Assert.NotNull(shell.RootWorkItem.Workspaces["PresenterWorkspace"]);
                Assert.Same(shell.PrimaryWorkspace, shell.RootWorkItem.Workspaces[ShellUIParts.PrimaryWorkspace]);
                Assert.Equal(3, shell.RootWorkItem.Services.Get<IConfigurationService>().GetConfiguration<int>("ProductLine"));
                Assert.Equal("idLogeProInfoDoc", subscriber.ActiveDocument);
                shell.Dispose();
            }
        }
    }
}
