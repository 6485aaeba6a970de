// Own code: missing shell control of this part, written from its caller ShellHostUserControl.
using System;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.WinForms;

namespace Tallatix.ApplicationFrame.Infrastructure.Shell
{
    /// <summary>
    /// The frame's shell as a control that a host docks into its window: the menu of the "MainMenu" site, a tool
    /// bar, a status bar and the primary workspace.
    /// </summary>
    public class UserControlHost : UserControl
    {
        private readonly MenuStrip _mainMenuStrip = new MenuStrip();
        private readonly ToolStrip _mainToolbarStrip = new ToolStrip();
        private readonly StatusStrip _mainStatusStrip = new StatusStrip();
        private readonly TabWorkspace _primaryWorkspace = new TabWorkspace();
        private WorkItem _workItem;

        public UserControlHost()
        {
            Size = new System.Drawing.Size(800, 560);
            _primaryWorkspace.Name = ShellUIParts.PrimaryWorkspace;
            _primaryWorkspace.Dock = DockStyle.Fill;
            _mainToolbarStrip.Name = "MainToolbarStrip";
            _mainStatusStrip.Name = "MainStatusStrip";
            Controls.Add(_primaryWorkspace);
            Controls.Add(_mainToolbarStrip);
            Controls.Add(_mainMenuStrip);
            Controls.Add(_mainStatusStrip);
        }

        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }

        public ToolStrip MainToolbarStrip { get { return _mainToolbarStrip; } }

        public StatusStrip MainStatusStrip { get { return _mainStatusStrip; } }

        public MenuStrip MainMenuBar { get { return _mainMenuStrip; } }

        public TabWorkspace PrimaryWorkspace { get { return _primaryWorkspace; } }

        public void RefreshMenu()
        {
            ShellUIParts.FillMenu(_mainMenuStrip, _workItem);
        }

        protected override void OnLoad(EventArgs e)
        {
            RefreshMenu();
            base.OnLoad(e);
        }
    }
}
