// Own code: the frame's composite-UI framework (presenter-first workspaces), written from its callers in the
// frame's parts.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Tallatix.ApplicationFrame.CompositeUI.SmartParts
{
    /// <summary>
    /// The presenter-first face of a workspace: presenters are shown, activated and closed through it, their
    /// views in the workspace underneath, and its events name the presenters.
    /// </summary>
    public interface IWorkspacePresenter : IWorkspace
    {
        IWorkspace Workspace { get; }
    }

    public class WorkspacePresenter : IWorkspacePresenter
    {
        private readonly IWorkspace _workspace;
        private readonly List<IPresenter> _presenters = new List<IPresenter>();

        public WorkspacePresenter(IWorkspace workspace)
        {
            _workspace = workspace;
            _workspace.SmartPartActivated += WorkspaceSmartPartActivated;
            _workspace.SmartPartClosing += WorkspaceSmartPartClosing;
        }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        public IWorkspace Workspace { get { return _workspace; } }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return _presenters.Cast<object>().ToList().AsReadOnly(); }
        }

        public object ActiveSmartPart
        {
            get { return PresenterOf(_workspace.ActiveSmartPart); }
        }

        public void Show(object smartPart)
        {
            IPresenter presenter = Attach(smartPart);
            ISmartPartInfoProvider provider = presenter as ISmartPartInfoProvider;
            if (provider != null)
            {
                _workspace.Show(presenter.View, provider.GetSmartPartInfo(typeof(SmartPartInfo)));
            }
            else
            {
                _workspace.Show(presenter.View);
            }
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            IPresenter presenter = Attach(smartPart);
            _workspace.Show(presenter.View, smartPartInfo);
        }

        public void Activate(object smartPart)
        {
            _workspace.Activate(ViewOf(smartPart));
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            _workspace.ApplySmartPartInfo(ViewOf(smartPart), smartPartInfo);
        }

        public void Hide(object smartPart)
        {
            _workspace.Hide(ViewOf(smartPart));
        }

        public void Close(object smartPart)
        {
            object view = ViewOf(smartPart);
            if (_workspace.SmartParts.Contains(view))
            {
                _workspace.Close(view);
            }
            if (!_workspace.SmartParts.Contains(view))
            {
                _presenters.Remove(smartPart as IPresenter);
            }
        }

        private IPresenter Attach(object smartPart)
        {
            IPresenter presenter = smartPart as IPresenter;
            if (presenter == null || presenter.View == null)
            {
                throw new ArgumentException("Only a presenter with a view can be shown here.", "smartPart");
            }
            if (!_presenters.Contains(presenter))
            {
                _presenters.Add(presenter);
                presenter.Attach(this);
            }
            return presenter;
        }

        private object ViewOf(object smartPart)
        {
            IPresenter presenter = smartPart as IPresenter;
            return presenter != null ? presenter.View : smartPart;
        }

        private object PresenterOf(object view)
        {
            return _presenters.FirstOrDefault(p => p.View == view) ?? view;
        }

        private void WorkspaceSmartPartActivated(object sender, WorkspaceEventArgs e)
        {
            if (SmartPartActivated != null)
            {
                SmartPartActivated(this, new WorkspaceEventArgs(PresenterOf(e.SmartPart)));
            }
        }

        private void WorkspaceSmartPartClosing(object sender, WorkspaceCancelEventArgs e)
        {
            if (SmartPartClosing != null)
            {
                WorkspaceCancelEventArgs args = new WorkspaceCancelEventArgs(PresenterOf(e.SmartPart));
                SmartPartClosing(this, args);
                e.Cancel = args.Cancel;
            }
        }
    }
}
