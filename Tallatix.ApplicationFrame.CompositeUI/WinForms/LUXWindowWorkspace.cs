// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.CompositeUI.WinForms
{
    /// <summary>
    /// A workspace that shows each smart part in a window of its own, owned by the host's window; a window closed
    /// by the user closes its smart part (the closing handlers may cancel).
    /// </summary>
    public class LUXWindowWorkspace : IComposableWorkspace<Control, WindowSmartPartInfo>, IPresentableWorkspace
    {
        private readonly IWin32Window _owner;
        private readonly WorkspaceComposer<Control, WindowSmartPartInfo> _composer;
        private readonly Dictionary<Control, Form> _windows = new Dictionary<Control, Form>();

        public LUXWindowWorkspace()
            : this(null)
        {
        }

        public LUXWindowWorkspace(IWin32Window owner)
        {
            _owner = owner;
            _composer = new WorkspaceComposer<Control, WindowSmartPartInfo>(this);
        }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public IWorkspacePresenter Presenter
        {
            get { return _composer.Presenter; }
            set { }
        }

        public ReadOnlyCollection<object> SmartParts { get { return _composer.SmartParts; } }

        public object ActiveSmartPart { get { return _composer.ActiveSmartPart; } }

        /// <summary>
        /// The window that shows a smart part (null when it is not shown).
        /// </summary>
        public Form WindowOf(Control smartPart)
        {
            Form window;
            return _windows.TryGetValue(smartPart, out window) ? window : null;
        }

        public void Activate(object smartPart) { _composer.Activate(smartPart); }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo) { _composer.ApplySmartPartInfo(smartPart, smartPartInfo); }

        public void Close(object smartPart) { _composer.Close(smartPart); }

        public void Hide(object smartPart) { _composer.Hide(smartPart); }

        public void Show(object smartPart) { _composer.Show(smartPart); }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo) { _composer.Show(smartPart, smartPartInfo); }

        public void OnActivate(Control smartPart)
        {
            Form window = WindowOf(smartPart);
            if (window != null)
            {
                window.Activate();
            }
        }

        public void OnApplySmartPartInfo(Control smartPart, WindowSmartPartInfo smartPartInfo)
        {
            Form window = WindowOf(smartPart);
            if (window == null)
            {
                return;
            }
            window.Text = smartPartInfo.Title ?? smartPart.Text;
            window.ControlBox = smartPartInfo.ControlBox;
            window.MinimizeBox = smartPartInfo.MinimizeBox;
            window.MaximizeBox = smartPartInfo.MaximizeBox;
            if (smartPartInfo.Icon != null)
            {
                window.Icon = smartPartInfo.Icon;
            }
            if (smartPartInfo.Width > 0 && smartPartInfo.Height > 0)
            {
                window.ClientSize = new Size(smartPartInfo.Width, smartPartInfo.Height);
            }
            if (smartPartInfo.Location != Point.Empty)
            {
                window.StartPosition = FormStartPosition.Manual;
                window.Location = smartPartInfo.Location;
            }
        }

        public void OnShow(Control smartPart, WindowSmartPartInfo smartPartInfo)
        {
            Form window = new Form();
            window.ShowInTaskbar = false;
            window.StartPosition = FormStartPosition.CenterParent;
            window.ClientSize = smartPart.Size;
            smartPart.Dock = DockStyle.Fill;
            window.Controls.Add(smartPart);
            window.Activated += (s, e) => { if (ActiveSmartPart != smartPart && SmartParts.Contains(smartPart)) _composer.Activate(smartPart); };
            window.FormClosing += (s, e) => WindowClosing(smartPart, e);
            _windows.Add(smartPart, window);
            OnApplySmartPartInfo(smartPart, smartPartInfo);
            if (smartPartInfo.Modal)
            {
                window.ShowDialog(_owner);
            }
            else
            {
                window.Show(_owner);
            }
        }

        public void OnHide(Control smartPart)
        {
            Form window = WindowOf(smartPart);
            if (window != null)
            {
                window.Hide();
            }
        }

        public void OnClose(Control smartPart)
        {
            Form window = WindowOf(smartPart);
            if (window == null)
            {
                return;
            }
            _windows.Remove(smartPart);
            window.Controls.Remove(smartPart);
            if (!window.IsDisposed)
            {
                window.Close();
                window.Dispose();
            }
        }

        public void RaiseSmartPartActivated(WorkspaceEventArgs e)
        {
            if (SmartPartActivated != null)
            {
                SmartPartActivated(this, e);
            }
        }

        public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
        {
            if (SmartPartClosing != null)
            {
                SmartPartClosing(this, e);
            }
        }

        public WindowSmartPartInfo ConvertFrom(ISmartPartInfo source)
        {
            return SmartPartInfo.ConvertTo<WindowSmartPartInfo>(source);
        }

        private void WindowClosing(Control smartPart, FormClosingEventArgs e)
        {
            if (!_windows.ContainsKey(smartPart))
            {
                return;
            }
            _composer.Close(smartPart);
            e.Cancel = _windows.ContainsKey(smartPart);
        }
    }
}
