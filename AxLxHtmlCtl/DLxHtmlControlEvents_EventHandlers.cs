// The AxImp event delegates of AxLxHtmlControl that the wrapper's files lack: one per event, (sender, event arguments).
namespace AxLxHtmlCtl
{
    public delegate void DLxHtmlControlEvents_ShowContextMenuEventHandler(object sender, DLxHtmlControlEvents_ShowContextMenuEvent e);

    public delegate void DLxHtmlControlEvents_ShowUIEventHandler(object sender, DLxHtmlControlEvents_ShowUIEvent e);

    public delegate void DLxHtmlControlEvents_ResizeBorderEventHandler(object sender, DLxHtmlControlEvents_ResizeBorderEvent e);

    public delegate void DLxHtmlControlEvents_TranslateAcceleratorEventHandler(object sender, DLxHtmlControlEvents_TranslateAcceleratorEvent e);

    public delegate void DLxHtmlControlEvents_TranslateUrlEventHandler(object sender, DLxHtmlControlEvents_TranslateUrlEvent e);

    public delegate void DLxHtmlControlEvents_ShowHelpEventHandler(object sender, DLxHtmlControlEvents_ShowHelpEvent e);

    public delegate void DLxHtmlControlEvents_ShowMessageEventHandler(object sender, DLxHtmlControlEvents_ShowMessageEvent e);

    public delegate void DLxHtmlControlEvents_OnNavigateComplete2EventHandler(object sender, DLxHtmlControlEvents_OnNavigateComplete2Event e);

    public delegate void DLxHtmlControlEvents_OnNavigateErrorEventHandler(object sender, DLxHtmlControlEvents_OnNavigateErrorEvent e);

    public delegate void DLxHtmlControlEvents_OnNewWindow2EventHandler(object sender, DLxHtmlControlEvents_OnNewWindow2Event e);

    public delegate void DLxHtmlControlEvents_OnMenuBarEventHandler(object sender, DLxHtmlControlEvents_OnMenuBarEvent e);

    public delegate void DLxHtmlControlEvents_OnStatusBarEventHandler(object sender, DLxHtmlControlEvents_OnStatusBarEvent e);

    public delegate void DLxHtmlControlEvents_OnTheaterModeEventHandler(object sender, DLxHtmlControlEvents_OnTheaterModeEvent e);

    public delegate void DLxHtmlControlEvents_OnToolBarEventHandler(object sender, DLxHtmlControlEvents_OnToolBarEvent e);

    public delegate void DLxHtmlControlEvents_OnVisibleEventHandler(object sender, DLxHtmlControlEvents_OnVisibleEvent e);

    public delegate void DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEventHandler(object sender, DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEvent e);

    public delegate void DLxHtmlControlEvents_OnProgressChangeEventHandler(object sender, DLxHtmlControlEvents_OnProgressChangeEvent e);

    public delegate void DLxHtmlControlEvents_OnWBPropertyChangeEventHandler(object sender, DLxHtmlControlEvents_OnWBPropertyChangeEvent e);

    public delegate void DLxHtmlControlEvents_OnStatusTextChangeEventHandler(object sender, DLxHtmlControlEvents_OnStatusTextChangeEvent e);

    public delegate void DLxHtmlControlEvents_OnTitleChangeEventHandler(object sender, DLxHtmlControlEvents_OnTitleChangeEvent e);

    public delegate void DLxHtmlControlEvents_OnWindowClosingEventHandler(object sender, DLxHtmlControlEvents_OnWindowClosingEvent e);

    public delegate void DLxHtmlControlEvents_OnWindowSetHeightEventHandler(object sender, DLxHtmlControlEvents_OnWindowSetHeightEvent e);

    public delegate void DLxHtmlControlEvents_OnWindowSetLeftEventHandler(object sender, DLxHtmlControlEvents_OnWindowSetLeftEvent e);

    public delegate void DLxHtmlControlEvents_OnWindowSetResizableEventHandler(object sender, DLxHtmlControlEvents_OnWindowSetResizableEvent e);

    public delegate void DLxHtmlControlEvents_OnWindowSetTopEventHandler(object sender, DLxHtmlControlEvents_OnWindowSetTopEvent e);

    public delegate void DLxHtmlControlEvents_OnWindowSetWidthEventHandler(object sender, DLxHtmlControlEvents_OnWindowSetWidthEvent e);

    public delegate void DLxHtmlControlEvents_OnNewWindow3EventHandler(object sender, DLxHtmlControlEvents_OnNewWindow3Event e);

    public delegate void DLxHtmlControlEvents_OnKeyDownEventHandler(object sender, DLxHtmlControlEvents_OnKeyDownEvent e);

    public delegate void DLxHtmlControlEvents_OnKeyUpEventHandler(object sender, DLxHtmlControlEvents_OnKeyUpEvent e);

    public delegate void DLxHtmlControlEvents_OnKeyPressEventHandler(object sender, DLxHtmlControlEvents_OnKeyPressEvent e);

    public delegate void DLxHtmlControlEvents_OnMouseDownEventHandler(object sender, DLxHtmlControlEvents_OnMouseDownEvent e);

    public delegate void DLxHtmlControlEvents_OnMouseMoveEventHandler(object sender, DLxHtmlControlEvents_OnMouseMoveEvent e);

    public delegate void DLxHtmlControlEvents_OnMouseUpEventHandler(object sender, DLxHtmlControlEvents_OnMouseUpEvent e);

    public delegate void DLxHtmlControlEvents_OnMouseOutEventHandler(object sender, DLxHtmlControlEvents_OnMouseOutEvent e);

    public delegate void DLxHtmlControlEvents_OnMouseOverEventHandler(object sender, DLxHtmlControlEvents_OnMouseOverEvent e);

    public delegate void DLxHtmlControlEvents_OnReadyStateChangeEventHandler(object sender, DLxHtmlControlEvents_OnReadyStateChangeEvent e);

    public delegate void DLxHtmlControlEvents_OnRowExitEventHandler(object sender, DLxHtmlControlEvents_OnRowExitEvent e);

    public delegate void DLxHtmlControlEvents_OnRowEnterEventHandler(object sender, DLxHtmlControlEvents_OnRowEnterEvent e);

    public delegate void DLxHtmlControlEvents_OnSelectStartEventHandler(object sender, DLxHtmlControlEvents_OnSelectStartEvent e);

    public delegate void DLxHtmlControlEvents_OnStopEventHandler(object sender, DLxHtmlControlEvents_OnStopEvent e);

    public delegate void DLxHtmlControlEvents_OnRowsDeleteEventHandler(object sender, DLxHtmlControlEvents_OnRowsDeleteEvent e);

    public delegate void DLxHtmlControlEvents_OnRowsInsertedEventHandler(object sender, DLxHtmlControlEvents_OnRowsInsertedEvent e);

    public delegate void DLxHtmlControlEvents_OnSelectionChangeEventHandler(object sender, DLxHtmlControlEvents_OnSelectionChangeEvent e);

    public delegate void DLxHtmlControlEvents_OnMouseWheelEventHandler(object sender, DLxHtmlControlEvents_OnMouseWheelEvent e);

}
