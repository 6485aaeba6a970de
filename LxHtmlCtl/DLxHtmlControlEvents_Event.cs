// The event side of the LxHtmlCtl type library that tlbimp writes beside the sink helper and event provider:
// one delegate per event of DLxHtmlControlEvents, with its parameters, and the event interface (its events
// written as the add_/remove_ accessor methods that the event provider implements).
namespace LxHtmlCtl
{
    using System;
    using System.Runtime.InteropServices;

    public delegate void DLxHtmlControlEvents_ShowContextMenuEventHandler(int dwID, int x, int y, object pcmdtReserved, object pdispReserved, ref int phres);

    public delegate void DLxHtmlControlEvents_GetHostInfoEventHandler(ref int pdwFlags, ref int pdwDoubleClick, ref int phres);

    public delegate void DLxHtmlControlEvents_ShowUIEventHandler(int dwID, object pActiveObject, object pCommandTarget, object pFrame, object pDoc, ref int phres);

    public delegate void DLxHtmlControlEvents_HideUIEventHandler();

    public delegate void DLxHtmlControlEvents_UpdateUIEventHandler();

    public delegate void DLxHtmlControlEvents_EnableModelessEventHandler(bool fEnable);

    public delegate void DLxHtmlControlEvents_OnDocWindowActivateEventHandler(bool fActivate);

    public delegate void DLxHtmlControlEvents_OnFrameWindowActivateEventHandler(bool fActivate);

    public delegate void DLxHtmlControlEvents_ResizeBorderEventHandler(int left, int top, int right, int bottom, object pUIWindow, bool fFrameWindow);

    public delegate void DLxHtmlControlEvents_TranslateAcceleratorEventHandler(int hwnd, int nMessage, int wParam, int lParam, string bstrGuidCmdGroup, int nCmdID, ref int phres);

    public delegate void DLxHtmlControlEvents_GetOptionKeyPathEventHandler(out string pbstrKey, int dw, ref int phres);

    public delegate void DLxHtmlControlEvents_GetDropTargetEventHandler(object pDropTarget, out object ppDropTarget, ref int phres);

    public delegate void DLxHtmlControlEvents_GetExternalEventHandler(out object ppDispatch, ref int phres);

    public delegate void DLxHtmlControlEvents_TranslateUrlEventHandler(int dwTranslate, string bstrURLIn, out string pbstrURLOut, ref int phres);

    public delegate void DLxHtmlControlEvents_FilterDataObjectEventHandler(object pDO, out object ppDORet, ref int phres);

    public delegate void DLxHtmlControlEvents_ShowHelpEventHandler(int hwnd, string bstrHelpFile, uint uCommand, int dwData, int xMouse, int yMouse, object pDispatchObjectHit, ref int phres);

    public delegate void DLxHtmlControlEvents_ShowMessageEventHandler(int hwnd, string bstrText, string bstrCaption, int dwType, string bstrHelpFile, int dwHelpContext, out int plResult, ref int phres);

    public delegate void DLxHtmlControlEvents_OnBeforeNavigate2EventHandler(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnClientToHostWindowEventHandler(ref int cx, ref int cy);

    public delegate void DLxHtmlControlEvents_OnCommandStateChangeEventHandler(int Command, bool Enable);

    public delegate void DLxHtmlControlEvents_OnDocumentCompleteEventHandler(object pDisp, ref object URL, bool TopLevelFrame);

    public delegate void DLxHtmlControlEvents_OnDownloadBeginEventHandler();

    public delegate void DLxHtmlControlEvents_OnDownloadCompleteEventHandler();

    public delegate void DLxHtmlControlEvents_OnFileDownloadEventHandler(ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnNavigateComplete2EventHandler(object pDisp, ref object URL);

    public delegate void DLxHtmlControlEvents_OnNavigateErrorEventHandler(object pDisp, ref object URL, ref object TargetFrameName, ref object StatusCode, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnNewWindow2EventHandler(ref object ppDisp, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnFullScreenEventHandler(bool FullScreen);

    public delegate void DLxHtmlControlEvents_OnMenuBarEventHandler(bool MenuBar);

    public delegate void DLxHtmlControlEvents_OnQuitEventHandler();

    public delegate void DLxHtmlControlEvents_OnStatusBarEventHandler(bool StatusBar);

    public delegate void DLxHtmlControlEvents_OnTheaterModeEventHandler(bool TheaterMode);

    public delegate void DLxHtmlControlEvents_OnToolBarEventHandler(bool ToolBar);

    public delegate void DLxHtmlControlEvents_OnVisibleEventHandler(bool Visible);

    public delegate void DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEventHandler(bool PrivacyImpacted);

    public delegate void DLxHtmlControlEvents_OnProgressChangeEventHandler(int Progress, int ProgressMax);

    public delegate void DLxHtmlControlEvents_OnWBPropertyChangeEventHandler(string szProperty);

    public delegate void DLxHtmlControlEvents_OnStatusTextChangeEventHandler(string Text);

    public delegate void DLxHtmlControlEvents_OnTitleChangeEventHandler(string Text);

    public delegate void DLxHtmlControlEvents_OnWindowClosingEventHandler(bool IsChildWindow, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnWindowSetHeightEventHandler(int Height);

    public delegate void DLxHtmlControlEvents_OnWindowSetLeftEventHandler(int left);

    public delegate void DLxHtmlControlEvents_OnWindowSetResizableEventHandler(bool Resizable);

    public delegate void DLxHtmlControlEvents_OnWindowSetTopEventHandler(int top);

    public delegate void DLxHtmlControlEvents_OnWindowSetWidthEventHandler(int Width);

    public delegate void DLxHtmlControlEvents_OnNewWindow3EventHandler(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl);

    public delegate void DLxHtmlControlEvents_OnHelpEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnClickEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnDblClickEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnKeyDownEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnKeyUpEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnKeyPressEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnMouseDownEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnMouseMoveEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnMouseUpEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnMouseOutEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnMouseOverEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnReadyStateChangeEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnBeforeUpdateEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnAfterUpdateEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnRowExitEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnRowEnterEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnDragStartEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnSelectStartEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnErrorUpdateEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnContextMenuEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnStopEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnRowsDeleteEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnRowsInsertedEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnCellChangeEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnDocPropertyChangeEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnDataSetChangedEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnDataAvailableEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnDataSetCompleteEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnBeforeEditFocusEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnSelectionChangeEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnControlSelectEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnMouseWheelEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnFocusInEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnFocusOutEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnActivateEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnDeactivateEventHandler(object pEvtObj);

    public delegate void DLxHtmlControlEvents_OnBeforeActivateEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnBeforeDeactivateEventHandler(object pEvtObj, ref bool Cancel);

    public delegate void DLxHtmlControlEvents_OnDestroyEventHandler();

    [ComEventInterface(typeof(DLxHtmlControlEvents), typeof(DLxHtmlControlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface DLxHtmlControlEvents_Event
    {
        void add_ShowContextMenu(DLxHtmlControlEvents_ShowContextMenuEventHandler h);

        void remove_ShowContextMenu(DLxHtmlControlEvents_ShowContextMenuEventHandler h);

        void add_GetHostInfo(DLxHtmlControlEvents_GetHostInfoEventHandler h);

        void remove_GetHostInfo(DLxHtmlControlEvents_GetHostInfoEventHandler h);

        void add_ShowUI(DLxHtmlControlEvents_ShowUIEventHandler h);

        void remove_ShowUI(DLxHtmlControlEvents_ShowUIEventHandler h);

        void add_HideUI(DLxHtmlControlEvents_HideUIEventHandler h);

        void remove_HideUI(DLxHtmlControlEvents_HideUIEventHandler h);

        void add_UpdateUI(DLxHtmlControlEvents_UpdateUIEventHandler h);

        void remove_UpdateUI(DLxHtmlControlEvents_UpdateUIEventHandler h);

        void add_EnableModeless(DLxHtmlControlEvents_EnableModelessEventHandler h);

        void remove_EnableModeless(DLxHtmlControlEvents_EnableModelessEventHandler h);

        void add_OnDocWindowActivate(DLxHtmlControlEvents_OnDocWindowActivateEventHandler h);

        void remove_OnDocWindowActivate(DLxHtmlControlEvents_OnDocWindowActivateEventHandler h);

        void add_OnFrameWindowActivate(DLxHtmlControlEvents_OnFrameWindowActivateEventHandler h);

        void remove_OnFrameWindowActivate(DLxHtmlControlEvents_OnFrameWindowActivateEventHandler h);

        void add_ResizeBorder(DLxHtmlControlEvents_ResizeBorderEventHandler h);

        void remove_ResizeBorder(DLxHtmlControlEvents_ResizeBorderEventHandler h);

        void add_TranslateAccelerator(DLxHtmlControlEvents_TranslateAcceleratorEventHandler h);

        void remove_TranslateAccelerator(DLxHtmlControlEvents_TranslateAcceleratorEventHandler h);

        void add_GetOptionKeyPath(DLxHtmlControlEvents_GetOptionKeyPathEventHandler h);

        void remove_GetOptionKeyPath(DLxHtmlControlEvents_GetOptionKeyPathEventHandler h);

        void add_GetDropTarget(DLxHtmlControlEvents_GetDropTargetEventHandler h);

        void remove_GetDropTarget(DLxHtmlControlEvents_GetDropTargetEventHandler h);

        void add_GetExternal(DLxHtmlControlEvents_GetExternalEventHandler h);

        void remove_GetExternal(DLxHtmlControlEvents_GetExternalEventHandler h);

        void add_TranslateUrl(DLxHtmlControlEvents_TranslateUrlEventHandler h);

        void remove_TranslateUrl(DLxHtmlControlEvents_TranslateUrlEventHandler h);

        void add_FilterDataObject(DLxHtmlControlEvents_FilterDataObjectEventHandler h);

        void remove_FilterDataObject(DLxHtmlControlEvents_FilterDataObjectEventHandler h);

        void add_ShowHelp(DLxHtmlControlEvents_ShowHelpEventHandler h);

        void remove_ShowHelp(DLxHtmlControlEvents_ShowHelpEventHandler h);

        void add_ShowMessage(DLxHtmlControlEvents_ShowMessageEventHandler h);

        void remove_ShowMessage(DLxHtmlControlEvents_ShowMessageEventHandler h);

        void add_OnBeforeNavigate2(DLxHtmlControlEvents_OnBeforeNavigate2EventHandler h);

        void remove_OnBeforeNavigate2(DLxHtmlControlEvents_OnBeforeNavigate2EventHandler h);

        void add_OnClientToHostWindow(DLxHtmlControlEvents_OnClientToHostWindowEventHandler h);

        void remove_OnClientToHostWindow(DLxHtmlControlEvents_OnClientToHostWindowEventHandler h);

        void add_OnCommandStateChange(DLxHtmlControlEvents_OnCommandStateChangeEventHandler h);

        void remove_OnCommandStateChange(DLxHtmlControlEvents_OnCommandStateChangeEventHandler h);

        void add_OnDocumentComplete(DLxHtmlControlEvents_OnDocumentCompleteEventHandler h);

        void remove_OnDocumentComplete(DLxHtmlControlEvents_OnDocumentCompleteEventHandler h);

        void add_OnDownloadBegin(DLxHtmlControlEvents_OnDownloadBeginEventHandler h);

        void remove_OnDownloadBegin(DLxHtmlControlEvents_OnDownloadBeginEventHandler h);

        void add_OnDownloadComplete(DLxHtmlControlEvents_OnDownloadCompleteEventHandler h);

        void remove_OnDownloadComplete(DLxHtmlControlEvents_OnDownloadCompleteEventHandler h);

        void add_OnFileDownload(DLxHtmlControlEvents_OnFileDownloadEventHandler h);

        void remove_OnFileDownload(DLxHtmlControlEvents_OnFileDownloadEventHandler h);

        void add_OnNavigateComplete2(DLxHtmlControlEvents_OnNavigateComplete2EventHandler h);

        void remove_OnNavigateComplete2(DLxHtmlControlEvents_OnNavigateComplete2EventHandler h);

        void add_OnNavigateError(DLxHtmlControlEvents_OnNavigateErrorEventHandler h);

        void remove_OnNavigateError(DLxHtmlControlEvents_OnNavigateErrorEventHandler h);

        void add_OnNewWindow2(DLxHtmlControlEvents_OnNewWindow2EventHandler h);

        void remove_OnNewWindow2(DLxHtmlControlEvents_OnNewWindow2EventHandler h);

        void add_OnFullScreen(DLxHtmlControlEvents_OnFullScreenEventHandler h);

        void remove_OnFullScreen(DLxHtmlControlEvents_OnFullScreenEventHandler h);

        void add_OnMenuBar(DLxHtmlControlEvents_OnMenuBarEventHandler h);

        void remove_OnMenuBar(DLxHtmlControlEvents_OnMenuBarEventHandler h);

        void add_OnQuit(DLxHtmlControlEvents_OnQuitEventHandler h);

        void remove_OnQuit(DLxHtmlControlEvents_OnQuitEventHandler h);

        void add_OnStatusBar(DLxHtmlControlEvents_OnStatusBarEventHandler h);

        void remove_OnStatusBar(DLxHtmlControlEvents_OnStatusBarEventHandler h);

        void add_OnTheaterMode(DLxHtmlControlEvents_OnTheaterModeEventHandler h);

        void remove_OnTheaterMode(DLxHtmlControlEvents_OnTheaterModeEventHandler h);

        void add_OnToolBar(DLxHtmlControlEvents_OnToolBarEventHandler h);

        void remove_OnToolBar(DLxHtmlControlEvents_OnToolBarEventHandler h);

        void add_OnVisible(DLxHtmlControlEvents_OnVisibleEventHandler h);

        void remove_OnVisible(DLxHtmlControlEvents_OnVisibleEventHandler h);

        void add_OnPrivacyImpactedStateChange(DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEventHandler h);

        void remove_OnPrivacyImpactedStateChange(DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEventHandler h);

        void add_OnProgressChange(DLxHtmlControlEvents_OnProgressChangeEventHandler h);

        void remove_OnProgressChange(DLxHtmlControlEvents_OnProgressChangeEventHandler h);

        void add_OnWBPropertyChange(DLxHtmlControlEvents_OnWBPropertyChangeEventHandler h);

        void remove_OnWBPropertyChange(DLxHtmlControlEvents_OnWBPropertyChangeEventHandler h);

        void add_OnStatusTextChange(DLxHtmlControlEvents_OnStatusTextChangeEventHandler h);

        void remove_OnStatusTextChange(DLxHtmlControlEvents_OnStatusTextChangeEventHandler h);

        void add_OnTitleChange(DLxHtmlControlEvents_OnTitleChangeEventHandler h);

        void remove_OnTitleChange(DLxHtmlControlEvents_OnTitleChangeEventHandler h);

        void add_OnWindowClosing(DLxHtmlControlEvents_OnWindowClosingEventHandler h);

        void remove_OnWindowClosing(DLxHtmlControlEvents_OnWindowClosingEventHandler h);

        void add_OnWindowSetHeight(DLxHtmlControlEvents_OnWindowSetHeightEventHandler h);

        void remove_OnWindowSetHeight(DLxHtmlControlEvents_OnWindowSetHeightEventHandler h);

        void add_OnWindowSetLeft(DLxHtmlControlEvents_OnWindowSetLeftEventHandler h);

        void remove_OnWindowSetLeft(DLxHtmlControlEvents_OnWindowSetLeftEventHandler h);

        void add_OnWindowSetResizable(DLxHtmlControlEvents_OnWindowSetResizableEventHandler h);

        void remove_OnWindowSetResizable(DLxHtmlControlEvents_OnWindowSetResizableEventHandler h);

        void add_OnWindowSetTop(DLxHtmlControlEvents_OnWindowSetTopEventHandler h);

        void remove_OnWindowSetTop(DLxHtmlControlEvents_OnWindowSetTopEventHandler h);

        void add_OnWindowSetWidth(DLxHtmlControlEvents_OnWindowSetWidthEventHandler h);

        void remove_OnWindowSetWidth(DLxHtmlControlEvents_OnWindowSetWidthEventHandler h);

        void add_OnNewWindow3(DLxHtmlControlEvents_OnNewWindow3EventHandler h);

        void remove_OnNewWindow3(DLxHtmlControlEvents_OnNewWindow3EventHandler h);

        void add_OnHelp(DLxHtmlControlEvents_OnHelpEventHandler h);

        void remove_OnHelp(DLxHtmlControlEvents_OnHelpEventHandler h);

        void add_OnClick(DLxHtmlControlEvents_OnClickEventHandler h);

        void remove_OnClick(DLxHtmlControlEvents_OnClickEventHandler h);

        void add_OnDblClick(DLxHtmlControlEvents_OnDblClickEventHandler h);

        void remove_OnDblClick(DLxHtmlControlEvents_OnDblClickEventHandler h);

        void add_OnKeyDown(DLxHtmlControlEvents_OnKeyDownEventHandler h);

        void remove_OnKeyDown(DLxHtmlControlEvents_OnKeyDownEventHandler h);

        void add_OnKeyUp(DLxHtmlControlEvents_OnKeyUpEventHandler h);

        void remove_OnKeyUp(DLxHtmlControlEvents_OnKeyUpEventHandler h);

        void add_OnKeyPress(DLxHtmlControlEvents_OnKeyPressEventHandler h);

        void remove_OnKeyPress(DLxHtmlControlEvents_OnKeyPressEventHandler h);

        void add_OnMouseDown(DLxHtmlControlEvents_OnMouseDownEventHandler h);

        void remove_OnMouseDown(DLxHtmlControlEvents_OnMouseDownEventHandler h);

        void add_OnMouseMove(DLxHtmlControlEvents_OnMouseMoveEventHandler h);

        void remove_OnMouseMove(DLxHtmlControlEvents_OnMouseMoveEventHandler h);

        void add_OnMouseUp(DLxHtmlControlEvents_OnMouseUpEventHandler h);

        void remove_OnMouseUp(DLxHtmlControlEvents_OnMouseUpEventHandler h);

        void add_OnMouseOut(DLxHtmlControlEvents_OnMouseOutEventHandler h);

        void remove_OnMouseOut(DLxHtmlControlEvents_OnMouseOutEventHandler h);

        void add_OnMouseOver(DLxHtmlControlEvents_OnMouseOverEventHandler h);

        void remove_OnMouseOver(DLxHtmlControlEvents_OnMouseOverEventHandler h);

        void add_OnReadyStateChange(DLxHtmlControlEvents_OnReadyStateChangeEventHandler h);

        void remove_OnReadyStateChange(DLxHtmlControlEvents_OnReadyStateChangeEventHandler h);

        void add_OnBeforeUpdate(DLxHtmlControlEvents_OnBeforeUpdateEventHandler h);

        void remove_OnBeforeUpdate(DLxHtmlControlEvents_OnBeforeUpdateEventHandler h);

        void add_OnAfterUpdate(DLxHtmlControlEvents_OnAfterUpdateEventHandler h);

        void remove_OnAfterUpdate(DLxHtmlControlEvents_OnAfterUpdateEventHandler h);

        void add_OnRowExit(DLxHtmlControlEvents_OnRowExitEventHandler h);

        void remove_OnRowExit(DLxHtmlControlEvents_OnRowExitEventHandler h);

        void add_OnRowEnter(DLxHtmlControlEvents_OnRowEnterEventHandler h);

        void remove_OnRowEnter(DLxHtmlControlEvents_OnRowEnterEventHandler h);

        void add_OnDragStart(DLxHtmlControlEvents_OnDragStartEventHandler h);

        void remove_OnDragStart(DLxHtmlControlEvents_OnDragStartEventHandler h);

        void add_OnSelectStart(DLxHtmlControlEvents_OnSelectStartEventHandler h);

        void remove_OnSelectStart(DLxHtmlControlEvents_OnSelectStartEventHandler h);

        void add_OnErrorUpdate(DLxHtmlControlEvents_OnErrorUpdateEventHandler h);

        void remove_OnErrorUpdate(DLxHtmlControlEvents_OnErrorUpdateEventHandler h);

        void add_OnContextMenu(DLxHtmlControlEvents_OnContextMenuEventHandler h);

        void remove_OnContextMenu(DLxHtmlControlEvents_OnContextMenuEventHandler h);

        void add_OnStop(DLxHtmlControlEvents_OnStopEventHandler h);

        void remove_OnStop(DLxHtmlControlEvents_OnStopEventHandler h);

        void add_OnRowsDelete(DLxHtmlControlEvents_OnRowsDeleteEventHandler h);

        void remove_OnRowsDelete(DLxHtmlControlEvents_OnRowsDeleteEventHandler h);

        void add_OnRowsInserted(DLxHtmlControlEvents_OnRowsInsertedEventHandler h);

        void remove_OnRowsInserted(DLxHtmlControlEvents_OnRowsInsertedEventHandler h);

        void add_OnCellChange(DLxHtmlControlEvents_OnCellChangeEventHandler h);

        void remove_OnCellChange(DLxHtmlControlEvents_OnCellChangeEventHandler h);

        void add_OnDocPropertyChange(DLxHtmlControlEvents_OnDocPropertyChangeEventHandler h);

        void remove_OnDocPropertyChange(DLxHtmlControlEvents_OnDocPropertyChangeEventHandler h);

        void add_OnDataSetChanged(DLxHtmlControlEvents_OnDataSetChangedEventHandler h);

        void remove_OnDataSetChanged(DLxHtmlControlEvents_OnDataSetChangedEventHandler h);

        void add_OnDataAvailable(DLxHtmlControlEvents_OnDataAvailableEventHandler h);

        void remove_OnDataAvailable(DLxHtmlControlEvents_OnDataAvailableEventHandler h);

        void add_OnDataSetComplete(DLxHtmlControlEvents_OnDataSetCompleteEventHandler h);

        void remove_OnDataSetComplete(DLxHtmlControlEvents_OnDataSetCompleteEventHandler h);

        void add_OnBeforeEditFocus(DLxHtmlControlEvents_OnBeforeEditFocusEventHandler h);

        void remove_OnBeforeEditFocus(DLxHtmlControlEvents_OnBeforeEditFocusEventHandler h);

        void add_OnSelectionChange(DLxHtmlControlEvents_OnSelectionChangeEventHandler h);

        void remove_OnSelectionChange(DLxHtmlControlEvents_OnSelectionChangeEventHandler h);

        void add_OnControlSelect(DLxHtmlControlEvents_OnControlSelectEventHandler h);

        void remove_OnControlSelect(DLxHtmlControlEvents_OnControlSelectEventHandler h);

        void add_OnMouseWheel(DLxHtmlControlEvents_OnMouseWheelEventHandler h);

        void remove_OnMouseWheel(DLxHtmlControlEvents_OnMouseWheelEventHandler h);

        void add_OnFocusIn(DLxHtmlControlEvents_OnFocusInEventHandler h);

        void remove_OnFocusIn(DLxHtmlControlEvents_OnFocusInEventHandler h);

        void add_OnFocusOut(DLxHtmlControlEvents_OnFocusOutEventHandler h);

        void remove_OnFocusOut(DLxHtmlControlEvents_OnFocusOutEventHandler h);

        void add_OnActivate(DLxHtmlControlEvents_OnActivateEventHandler h);

        void remove_OnActivate(DLxHtmlControlEvents_OnActivateEventHandler h);

        void add_OnDeactivate(DLxHtmlControlEvents_OnDeactivateEventHandler h);

        void remove_OnDeactivate(DLxHtmlControlEvents_OnDeactivateEventHandler h);

        void add_OnBeforeActivate(DLxHtmlControlEvents_OnBeforeActivateEventHandler h);

        void remove_OnBeforeActivate(DLxHtmlControlEvents_OnBeforeActivateEventHandler h);

        void add_OnBeforeDeactivate(DLxHtmlControlEvents_OnBeforeDeactivateEventHandler h);

        void remove_OnBeforeDeactivate(DLxHtmlControlEvents_OnBeforeDeactivateEventHandler h);

        void add_OnDestroy(DLxHtmlControlEvents_OnDestroyEventHandler h);

        void remove_OnDestroy(DLxHtmlControlEvents_OnDestroyEventHandler h);
    }
}
