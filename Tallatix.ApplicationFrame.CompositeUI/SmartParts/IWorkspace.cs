// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Tallatix.ApplicationFrame.CompositeUI.SmartParts
{
    /// <summary>
    /// A place that shows smart parts (views, or presenters in the presenter-first workspaces).
    /// </summary>
    public interface IWorkspace
    {
        event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        event EventHandler<WorkspaceEventArgs> SmartPartActivated;

        ReadOnlyCollection<object> SmartParts { get; }

        object ActiveSmartPart { get; }

        void Activate(object smartPart);

        void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo);

        void Close(object smartPart);

        void Hide(object smartPart);

        void Show(object smartPart);

        void Show(object smartPart, ISmartPartInfo smartPartInfo);
    }

    public class WorkspaceEventArgs : EventArgs
    {
        private readonly object _smartPart;

        public WorkspaceEventArgs(object smartPart)
        {
            _smartPart = smartPart;
        }

        public object SmartPart { get { return _smartPart; } }
    }

    /// <summary>
    /// Setting Cancel keeps the smart part open.
    /// </summary>
    public class WorkspaceCancelEventArgs : CancelEventArgs
    {
        private readonly object _smartPart;

        public WorkspaceCancelEventArgs(object smartPart)
        {
            _smartPart = smartPart;
        }

        public object SmartPart { get { return _smartPart; } }
    }
}
