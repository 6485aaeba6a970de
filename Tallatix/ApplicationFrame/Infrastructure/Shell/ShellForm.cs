// Own code: missing shell form of this part, written from its caller ShellHostApplication.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.WinForms;

namespace Tallatix.ApplicationFrame.Infrastructure.Shell
{
    /// <summary>
    /// The frame's main window: the menu of the "MainMenu" site, a tool bar, a status bar and the primary
    /// workspace.
    /// </summary>
    public class ShellForm : Form
    {
        private readonly MenuStrip _mainMenuStrip = new MenuStrip();
        private readonly ToolStrip _mainToolbarStrip = new ToolStrip();
        private readonly StatusStrip _mainStatusStrip = new StatusStrip();
        private readonly TabWorkspace _primaryWorkspace = new TabWorkspace();
        private WorkItem _workItem;

        public ShellForm()
        {
            Text = "Tallatix";
            ClientSize = new System.Drawing.Size(800, 560);
            _primaryWorkspace.Name = ShellUIParts.PrimaryWorkspace;
            _primaryWorkspace.Dock = DockStyle.Fill;
            _mainToolbarStrip.Name = "MainToolbarStrip";
            _mainStatusStrip.Name = "MainStatusStrip";
            Controls.Add(_primaryWorkspace);
            Controls.Add(_mainToolbarStrip);
            Controls.Add(_mainMenuStrip);
            Controls.Add(_mainStatusStrip);
            MainMenuStrip = _mainMenuStrip;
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

        /// <summary>
        /// Shows the menu items that the modules added to the "MainMenu" site.
        /// </summary>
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

    /// <summary>
    /// What the two shells share: the name of the primary workspace and the drawing of the frame's menu.
    /// </summary>
    public static class ShellUIParts
    {
        public const string PrimaryWorkspace = "PrimaryWorkspace";

        /// <summary>
        /// Fills a menu bar with the frame's menu items (an item whose parent is no item of the menu at the top, each other item under its parent);
        /// clicking one clicks the frame's item, which runs its command.
        /// </summary>
        public static void FillMenu(MenuStrip strip, WorkItem workItem)
        {
            strip.Items.Clear();
            if (workItem == null || !workItem.UIExtensionSites.Contains("MainMenu"))
            {
                return;
            }
            Dictionary<string, ToolStripMenuItem> byCaption = new Dictionary<string, ToolStripMenuItem>();
            List<MenuItem> pending = new List<MenuItem>();
            foreach (object item in workItem.UIExtensionSites["MainMenu"].Items)
            {
                MenuItem menuItem = item as MenuItem;
                if (menuItem != null)
                {
                    pending.Add(menuItem);
                }
            }
            HashSet<string> captions = new HashSet<string>(pending.Select(m => m.Caption));
            for (bool placed = true; placed && pending.Count > 0; )
            {
                placed = false;
                foreach (MenuItem menuItem in pending.ToArray())
                {
                    ToolStripItemCollection target;
                    if (string.IsNullOrEmpty(menuItem.ParentMenuItem) || !captions.Contains(menuItem.ParentMenuItem))
                    {
                        target = strip.Items;
                    }
                    else if (byCaption.ContainsKey(menuItem.ParentMenuItem))
                    {
                        target = byCaption[menuItem.ParentMenuItem].DropDownItems;
                    }
                    else
                    {
                        continue;
                    }
                    target.Add(menuItem.Type == MenuItemType.Separator ? (ToolStripItem)new ToolStripSeparator() : Item(menuItem, byCaption));
                    pending.Remove(menuItem);
                    placed = true;
                }
            }
        }

        private static ToolStripMenuItem Item(MenuItem menuItem, Dictionary<string, ToolStripMenuItem> byCaption)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(menuItem.Caption);
            item.Enabled = menuItem.Enabled;
            item.Visible = menuItem.Visible;
            item.Click += (s, e) => menuItem.DoClick();
            menuItem.EnableChanged += (s, e) => item.Enabled = menuItem.Enabled;
            menuItem.VisibleChanged += (s, e) => item.Visible = menuItem.Visible;
            byCaption[menuItem.Caption] = item;
            return item;
        }
    }
}
