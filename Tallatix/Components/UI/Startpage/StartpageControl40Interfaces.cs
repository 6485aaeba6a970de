// Own code: the COM interface set of the start page control (what the native product calls, the events it gets), of its info
// center pane (IMyTallatix) and of the object the info center's page script calls (IScriptItem40), written from
// StartpageControl40, MyTallatix40 and ScriptItemImpl.
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Components.UI.Startpage
{
    /// <summary>
    /// The kind of a special item of the info center, after the news categories of the news provider (special, offline, online).
    /// </summary>
    [ComVisible(true)]
    public enum ItemType
    {
        Special = 0,
        Offline = 1,
        Online = 2
    }

    /// <summary>
    /// An item of the info center's right side was clicked.
    /// </summary>
    public delegate void ClickedHandler(string id, string href);

    public delegate void MyTallatixLeftDocumentCompleteHandler(object sender, string url, object pDisp);

    public delegate void MyTallatixLeftDocumentCompleteHandler2(object sender, MyTallatixLeftDocumentCompleteEventArgs e);

    public delegate void UnreadMessageCountChangedHandler(object sender, int unreadMessageCount);

    /// <summary>
    /// What the native product calls on the start page.
    /// </summary>
    [ComVisible(true)]
    [Guid("D57A34A6-A45F-433C-98C3-70CB5ECBE623")]
    public interface IStartPage40
    {
        string HtmlPath { get; set; }

        string MainWorkflowSVGFile { set; }

        bool IsStartPageActive { get; }

        bool IsInfoCenterActive { get; }

        IMainWorkflow MainWorkflow { get; }

        IMyTallatix MyTallatix { get; }

        void ShowContent();

        void ShowMainWorkflow();

        void ShowInfoCenter();

        void SetItemState(string itemId, ItemStates itemState);

        void SetItemText(string id, string text);

        void RefreshContent(int lHint);

        void AddSpecialItem(string guid, string titleText, string descText, string link, ItemType type);

        IntPtr GetHWND();

        bool RunPreTranslateMessage(IntPtr hWnd, int mes, int wPar, int lPar);
    }

    /// <summary>
    /// The events of the start page (named as StartpageControl40's events).
    /// </summary>
    [ComVisible(true)]
    [Guid("D57A34A6-A45F-433C-98C3-70CB5ECBE624")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IStartPageEvents40
    {
        void OnRightSideItemClick(string id, string href);

        void OnMyTallatixLeftDocumentComplete(object sender, string url, object pDisp);

        void OnMainWorkflowItemClick(string itemId, object e);

        void OnMainWorkflowItemClick2(string itemId, string link, object e);

        void OnPageChanged(object sender, string newPageName);

        void OnHztDocumentComplete(object sender, string url, object pDisp);

        void ButtonShowMainWorkflowClicked();
    }

    /// <summary>
    /// What the native product calls on the info center pane.
    /// </summary>
    [ComVisible(true)]
    [Guid("D57A34A6-A45F-433C-98C3-70CB5ECBE625")]
    public interface IMyTallatix
    {
        int UnreadMessageCount { get; }

        void ShowContent();

        void RefreshContent(int lHint);

        void ForceGetNews();
    }

    /// <summary>
    /// What the info center page's script calls (named item "ScriptItem").
    /// </summary>
    [ComVisible(true)]
    [Guid("151EC337-30F4-4DF2-BB5A-7E3F8A28B253")]
    public interface IScriptItem40
    {
        void LinkClicked(string id, string href, string lexFile, string itemType, bool byUserAction);

        object GetHip();

        void RefreshPage(int lCheckOnlineState);

        void ShowMainWorkflow();

        void StartRegistration();
    }
}
