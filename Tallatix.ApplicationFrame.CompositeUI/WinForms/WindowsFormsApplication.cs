// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI.Commands;
using Tallatix.ApplicationFrame.CompositeUI.Services;
using Tallatix.ApplicationFrame.CompositeUI.UIElements;

namespace Tallatix.ApplicationFrame.CompositeUI.WinForms
{
    /// <summary>
    /// A composite-UI application with a WinForms shell. Run makes the root work item, adds the services, builds
    /// the shell in the root work item, loads the modules that the module enumerator lists, runs the root work
    /// item and starts.
    /// </summary>
    public abstract class WindowsFormsApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Control
    {
        private TWorkItem _rootWorkItem;
        private TShell _shell;

        public TWorkItem RootWorkItem { get { return _rootWorkItem; } }

        public TShell Shell { get { return _shell; } }

        public void Run()
        {
            _rootWorkItem = new TWorkItem();
            AddServices();
            _shell = _rootWorkItem.Items.AddNew<TShell>();
            AfterShellCreated();
            LoadModules();
            _rootWorkItem.Run();
            Start();
        }

        /// <summary>
        /// The standard services; an application may replace them.
        /// </summary>
        protected virtual void AddServices()
        {
            RootWorkItem.Services.AddNew<ModuleLoaderService, IModuleLoaderService>();
            RootWorkItem.Services.AddNew<CommandAdapterMapService, ICommandAdapterMapService>();
            RootWorkItem.Services.AddNew<UIElementAdapterFactoryCatalog, IUIElementAdapterFactoryCatalog>();
            RootWorkItem.Services.Get<ICommandAdapterMapService>().Register(typeof(ToolStripItem), typeof(EventCommandAdapter<ToolStripItem>));
            RootWorkItem.Services.Get<ICommandAdapterMapService>().Register(typeof(Control), typeof(EventCommandAdapter<Control>));
            RootWorkItem.Services.Get<IUIElementAdapterFactoryCatalog>().RegisterFactory(new ToolStripUIAdapterFactory());
        }

        protected virtual void AfterShellCreated()
        {
        }

        /// <summary>
        /// Loads the modules that the registered enumerator lists (none where no enumerator is registered).
        /// </summary>
        protected virtual void LoadModules()
        {
            IModuleEnumerator enumerator = RootWorkItem.Services.Get<IModuleEnumerator>();
            if (enumerator != null)
            {
                RootWorkItem.Services.Get<IModuleLoaderService>(true).Load(RootWorkItem, enumerator.EnumerateModules());
            }
        }

        protected abstract void Start();
    }

    /// <summary>
    /// An application whose shell is a form: Start runs the form's message loop.
    /// </summary>
    public abstract class FormShellApplication<TWorkItem, TShell> : WindowsFormsApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        protected override void Start()
        {
            Application.Run(Shell);
        }
    }
}
