// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
namespace Tallatix.ApplicationFrame.CompositeUI.SmartParts
{
    /// <summary>
    /// A workspace whose bookkeeping a <see cref="WorkspaceComposer{TSmartPart,TSmartPartInfo}"/> does; it only
    /// shows, hides, activates and closes the controls.
    /// </summary>
    public interface IComposableWorkspace<TSmartPart, TSmartPartInfo> : IWorkspace
        where TSmartPartInfo : ISmartPartInfo, new()
    {
        void OnActivate(TSmartPart smartPart);

        void OnApplySmartPartInfo(TSmartPart smartPart, TSmartPartInfo smartPartInfo);

        void OnShow(TSmartPart smartPart, TSmartPartInfo smartPartInfo);

        void OnHide(TSmartPart smartPart);

        void OnClose(TSmartPart smartPart);

        void RaiseSmartPartActivated(WorkspaceEventArgs e);

        void RaiseSmartPartClosing(WorkspaceCancelEventArgs e);

        TSmartPartInfo ConvertFrom(ISmartPartInfo source);
    }

    /// <summary>
    /// A workspace that presenters are shown in through its <see cref="IWorkspacePresenter"/>.
    /// </summary>
    public interface IPresentableWorkspace : IWorkspace
    {
        IWorkspacePresenter Presenter { get; set; }
    }
}
