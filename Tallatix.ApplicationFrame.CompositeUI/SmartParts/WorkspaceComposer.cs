// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Tallatix.ApplicationFrame.CompositeUI.SmartParts
{
    /// <summary>
    /// The bookkeeping of a workspace: which smart parts it holds and which one is active, and the workspace
    /// events. The composed workspace does the showing.
    /// </summary>
    public class WorkspaceComposer<TSmartPart, TSmartPartInfo>
        where TSmartPartInfo : ISmartPartInfo, new()
    {
        private readonly IComposableWorkspace<TSmartPart, TSmartPartInfo> _workspace;
        private readonly List<object> _smartParts = new List<object>();
        private object _activeSmartPart;
        private WorkspacePresenter _presenter;

        public WorkspaceComposer(IComposableWorkspace<TSmartPart, TSmartPartInfo> composedWorkspace)
        {
            _workspace = composedWorkspace;
        }

        public ReadOnlyCollection<object> SmartParts { get { return _smartParts.AsReadOnly(); } }

        public object ActiveSmartPart { get { return _activeSmartPart; } }

        /// <summary>
        /// The presenter-first face of the workspace, made on first use.
        /// </summary>
        public IWorkspacePresenter Presenter
        {
            get { return _presenter ?? (_presenter = new WorkspacePresenter(_workspace)); }
        }

        public void Show(object smartPart)
        {
            ISmartPartInfoProvider provider = smartPart as ISmartPartInfoProvider;
            ISmartPartInfo info = provider != null ? provider.GetSmartPartInfo(typeof(TSmartPartInfo)) : null;
            Show(smartPart, info ?? new TSmartPartInfo());
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            TSmartPart typed = Check(smartPart);
            if (_smartParts.Contains(smartPart))
            {
                Activate(smartPart);
                return;
            }
            _smartParts.Add(smartPart);
            Control control = smartPart as Control;
            if (control != null)
            {
                control.Disposed += ControlDisposed;
            }
            _workspace.OnShow(typed, _workspace.ConvertFrom(smartPartInfo));
            SetActive(smartPart);
        }

        public void Activate(object smartPart)
        {
            TSmartPart typed = CheckShown(smartPart);
            _workspace.OnActivate(typed);
            SetActive(smartPart);
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _workspace.OnApplySmartPartInfo(CheckShown(smartPart), _workspace.ConvertFrom(smartPartInfo));
        }

        public void Hide(object smartPart)
        {
            TSmartPart typed = CheckShown(smartPart);
            _workspace.OnHide(typed);
            if (_activeSmartPart == smartPart)
            {
                _activeSmartPart = null;
            }
        }

        /// <summary>
        /// Asks the SmartPartClosing handlers first; a cancel keeps the smart part.
        /// </summary>
        public void Close(object smartPart)
        {
            TSmartPart typed = CheckShown(smartPart);
            WorkspaceCancelEventArgs e = new WorkspaceCancelEventArgs(smartPart);
            _workspace.RaiseSmartPartClosing(e);
            if (e.Cancel)
            {
                return;
            }
            Remove(smartPart);
            _workspace.OnClose(typed);
        }

        private void Remove(object smartPart)
        {
            _smartParts.Remove(smartPart);
            Control control = smartPart as Control;
            if (control != null)
            {
                control.Disposed -= ControlDisposed;
            }
            if (_activeSmartPart == smartPart)
            {
                _activeSmartPart = null;
            }
        }

        private void SetActive(object smartPart)
        {
            _activeSmartPart = smartPart;
            _workspace.RaiseSmartPartActivated(new WorkspaceEventArgs(smartPart));
        }

        private void ControlDisposed(object sender, EventArgs e)
        {
            Remove(sender);
        }

        private static TSmartPart Check(object smartPart)
        {
            if (!(smartPart is TSmartPart))
            {
                throw new ArgumentException("The smart part is no " + typeof(TSmartPart).Name + ".", "smartPart");
            }
            return (TSmartPart)smartPart;
        }

        private TSmartPart CheckShown(object smartPart)
        {
            if (!_smartParts.Contains(smartPart))
            {
                throw new ArgumentException("The smart part is not shown in this workspace.", "smartPart");
            }
            return (TSmartPart)smartPart;
        }
    }
}
