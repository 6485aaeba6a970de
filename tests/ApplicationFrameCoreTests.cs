using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.Commands;
using Tallatix.ApplicationFrame.CompositeUI.Configuration;
using Tallatix.ApplicationFrame.CompositeUI.EventBroker;
using Tallatix.ApplicationFrame.CompositeUI.Services;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
using Tallatix.ApplicationFrame.CompositeUI.WinForms;
using Tallatix.ApplicationFrame.GlobalEventSource;
using Tallatix.ApplicationFrame.GlobalEventSource.Services;
using Tallatix.ApplicationFrame.Infrastructure;
using Tallatix.ApplicationFrame.Infrastructure.Constants;
using Tallatix.ApplicationFrame.Infrastructure.PF;
using Tallatix.ApplicationFrame.Infrastructure.Services;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.GlobalEventParams;
using Valvavel.Core.Presentation.UniversalDataBinding;
using Xunit;
using MenuItem = Tallatix.ApplicationFrame.Infrastructure.MenuItem;

namespace Tests
{
    /// <summary>
    /// The frame's core: modules, event broker, commands and workspaces, through 106's and 109's classes.
    /// </summary>
    public class ApplicationFrameCoreTests
    {
        private static WorkItem LoadGlobalEventSource()
        {
            WorkItem root = new WorkItem();
            new ModuleLoaderService().Load(root, new ModuleInfo("Library.dll", typeof(GlobalEventSourceModule).Namespace));
            return root;
        }

        [Fact]
        public void ModuleInitRegistersTheModulesServices()
        {
            WorkItem root = LoadGlobalEventSource();

            Assert.IsType<GlobalEventSourceService>(root.Services.Get<IGlobalEventSourceService>());
            ControlledWorkItem<GlobalEventSourceModuleController> moduleWorkItem =
                root.Services.Get<ControlledWorkItem<GlobalEventSourceModuleController>>();
            Assert.Same(root, moduleWorkItem.Parent);
            Assert.Same(moduleWorkItem, moduleWorkItem.Controller.WorkItem);
            Assert.NotSame(root.Services.Get<IGlobalEventSourceService>(), moduleWorkItem.Services.Get<IGlobalEventSourceService>());
        }

        public class UpdateStepSubscriber
        {
            public UpdateStepParams Received;

            [EventSubscription(IEventTopicNames.UpdateStep)]
            public void OnUpdateStep(object sender, EventArgs<UpdateStepParams> e) { Received = e.Data; }

            [EventSubscription(IEventTopicNames.PlausibilityCheck)]
            public void OnPlausibilityCheck(object sender, EventArgs<PlausibilityCheckParams> e) { e.Data.Count++; }
        }

        [Fact]
        public void GlobalEventSourcePublishesToEveryWorkItem()
        {
            WorkItem root = LoadGlobalEventSource();
            WorkItem other = root.WorkItems.AddNew<WorkItem>();
            UpdateStepSubscriber subscriber = other.Items.AddNew<UpdateStepSubscriber>();
            IGlobalEventSourceService source = root.Services.Get<IGlobalEventSourceService>();

            source.FireUpdateStep(new EventArgs<UpdateStepParams>(new UpdateStepParams(1, 3, 2, "p")));
            PlausibilityCheckParams check = new PlausibilityCheckParams(null, "Employee", "owner", 7, DateTime.Today);
            source.FirePlausibilityCheck(new EventArgs<PlausibilityCheckParams>(check));

            Assert.Equal(UpdateStepParams.LogeType.Pro, subscriber.Received.Loge);
            Assert.Equal(3, subscriber.Received.Step);
            Assert.Equal(UpdateStepParams.UpdatePhase.PostStep, subscriber.Received.Phase);
            source.FirePlausibilityCheck(new EventArgs<PlausibilityCheckParams>(check));
            Assert.Equal(2, check.Count);
        }

        public class StatePresenter : BasePresenter
        {
        }

        [Fact]
        public void PresenterStateReachesOnlyTheWorkItemsInScope()
        {
            WorkItem root = new WorkItem();
            WorkItem shared = root.WorkItems.AddNew<WorkItem>();
            WorkItem sibling = root.WorkItems.AddNew<WorkItem>();
            StatePresenter publisher = shared.Items.AddNew<StatePresenter>();
            StatePresenter child = shared.WorkItems.AddNew<WorkItem>().Items.AddNew<StatePresenter>();
            StatePresenter outside = sibling.Items.AddNew<StatePresenter>();

            publisher.ReturnStringValue = "42";

            Assert.Equal("42", child.ReturnStringValue);
            Assert.Null(outside.ReturnStringValue);
            Assert.Equal("42", publisher.ReturnStringValue);
        }

        public class CompanySelectionHandler
        {
            public int Runs;

            [CommandHandler(ICommandNames.CompanySelectionCommand)]
            public void OnShowCompanySelection(object sender, EventArgs e) { Runs++; }
        }

        [Fact]
        public void CommandHandlerRunsWhenTheInvokerFires()
        {
            WorkItem root = new WorkItem();
            root.Services.AddNew<CommandAdapterMapService, ICommandAdapterMapService>()
                .Register(typeof(MenuItem), typeof(EventCommandAdapter<MenuItem>));
            CompanySelectionHandler handler = root.Items.AddNew<CompanySelectionHandler>();
            MenuItem item = new MenuItem("Firma", true, true, MenuItemType.Button, MenuItemPosition.EndParentMenuItem, null, null, null);
            Command command = root.Commands[ICommandNames.CompanySelectionCommand];
            command.AddInvoker(item, "Click");

            item.DoClick();
            command.Status = CommandStatus.Disabled;
            item.DoClick();

            Assert.Equal(1, handler.Runs);
            root.Items.Remove(handler);
            command.Status = CommandStatus.Enabled;
            item.DoClick();
            Assert.Equal(1, handler.Runs);
        }

        public class TestView : UserControl, IView
        {
            private readonly DataBindingComponent _dbc = new DataBindingComponent();
            public DataBindingComponent DataBindingComponent { get { return _dbc; } }
            public bool HasPlausiError { get { return false; } }
            public bool IsSetFocusPossible(string bindingName, string propertyName, params int[] indexArray) { return true; }
            public bool SetFocus(string bindingName, string propertyName, params int[] indexArray) { return true; }
            public bool SetFocus(string bindingName, string propertyName, int[] indexArray, RuleSeverity? severity) { return true; }
            public bool IsVisible { get { return Visible; } }
            public Color RestrictedAccessibleBackColor { get { return BackColor; } }
        }

        public class TestPresenter : Presenter
        {
            public int Activated;
            public bool KeepOpen;
            public bool Closed;

            protected override void SmartPartActivated(object sender, WorkspaceEventArgs e) { Activated++; }

            protected override void SmartPartClosing(object sender, WorkspaceCancelEventArgs e) { e.Cancel = KeepOpen; }

            [BindingAction("ClosePresenter")]
            public override void ClosePresenter() { Closed = true; base.ClosePresenter(); }
        }

        [Fact]
        public void SmartPartInAWorkspaceRaisesTheWorkspaceEvents()
        {
            WorkItem root = new WorkItem();
            root.Services.AddNew<WorkspaceLocatorService, IWorkspaceLocatorService>();
            TabWorkspace workspace = new TabWorkspace();
            root.Workspaces.Add(workspace, IWorkspaceNames.RightWorkspace);
            TestView view = root.Items.AddNew<TestView>("view");
            TestPresenter presenter = root.Items.AddNew<TestPresenter>();
            presenter.View = view;

            workspace.Show(view);
            presenter.OnViewReady();
            workspace.Activate(view);
            presenter.KeepOpen = true;
            workspace.Close(view);

            Assert.Equal("view", presenter.Id);
            Assert.Equal(1, presenter.Activated);
            Assert.Same(view, workspace.ActiveSmartPart);
            presenter.KeepOpen = false;
            workspace.Close(view);
            Assert.Empty(workspace.SmartParts);
            Assert.Equal(0, workspace.TabPages.Count);
            Assert.True(view.DataBindingComponent.RunAction("ClosePresenter"));
            Assert.True(presenter.Closed);
        }
    }
}
