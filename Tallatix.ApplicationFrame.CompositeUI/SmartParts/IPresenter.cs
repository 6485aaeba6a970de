// Own code: the frame's composite-UI framework (presenter-first), written from its callers in the frame's parts.
using Tallatix.ApplicationFrame.CompositeUI.SmartPartView;

namespace Tallatix.ApplicationFrame.CompositeUI.SmartParts
{
    /// <summary>
    /// A presenter that presenter-first workspaces show through its view.
    /// </summary>
    public interface IPresenter
    {
        ISmartPartView View { get; set; }

        /// <summary>
        /// Called by the workspace presenter that shows this presenter.
        /// </summary>
        void Attach(IWorkspacePresenter workspacePresenter);
    }
}
