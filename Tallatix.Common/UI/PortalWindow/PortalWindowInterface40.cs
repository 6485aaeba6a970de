// Own code: the COM interface set of the portal window (the native product calls it), written from its
// implementations PortalWindowImplementation40 and ApplicationCallback40 and from their callers.
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.PortalWindow
{
    /// <summary>
    /// What the portal window shows: the business portal, a search, or the help of a dialog (HIP).
    /// </summary>
    [ComVisible(true)]
    public enum PortalWindowMode
    {
        Portal = 0,
        Search = 1,
        Hip = 2
    }

    /// <summary>
    /// The user's answer in the advice to search offline.
    /// </summary>
    [ComVisible(true)]
    public enum AdviceDialogResult
    {
        Cancel = 0,
        SearchOnline = 1,
        SearchOffline = 2
    }

    /// <summary>
    /// What the portal window writes to its debug output.
    /// </summary>
    public enum OutputType
    {
        Html,
        History
    }

    /// <summary>
    /// The browser pane a history entry was shown in.
    /// </summary>
    public enum Browser
    {
        Portal,
        Advice
    }

    [ComVisible(true)]
    [Guid("B0F6E1C3-8C2E-4B8D-9C1B-2E6C9A1F4D40")]
    public interface IPortalWindow40
    {
        bool RunPreProcessControlMessage(Int64 hWnd, Int32 nMes, Int32 wPar, Int32 lPar);

        void CloseWindow();

        void OpenBusinessPortal(Int32 hwndOwner, string urlPortal);

        void OpenBusinessPortalEx(Int32 hwndOwner, string urlPortal, bool bModal, string postData);

        void OpenHip(Int32 parentwindow, PortalWindowMode mode, string urlPortal, string urlHip, string helpItemId);

        void OpenSearchWindow(Int32 parentwindow, string url, PortalWindowMode mode, string searchterm);

        void SetContextHelpManager(object manager);

        Int32 GetHWnd();

        void ShowWindow(Boolean bShow);

        AdviceDialogResult OpenSearchOfflineAdvice(Int32 parentwindow);

        void CheckAutoCloseWindow();

        void OpenSettingsDialog();
    }

    /// <summary>
    /// What the pages shown in the portal window call back (through the script host).
    /// </summary>
    [ComVisible(true)]
    [Guid("B0F6E1C3-8C2E-4B8D-9C1B-2E6C9A1F4D41")]
    public interface IApplicationCallback40
    {
        void OpenExternalUrl(string url);

        void OpenDetails(string urlDetails, string urlOpen);

        void OpenBusinessPortal(string url);

        void DoClose();

        void InvokeAppAction(string command);

        object GetHip();

        void RefreshPage(Int32 lCheckOnlineState);

        void OpenPortalWindowIDesk(string haufeindex);

        void OpenPortalWindowFAQ(string haufeindex);

        void OpenPortalWindowTopThema(string haufeindex);

        void OpenPortalWindowService(string haufeindex);

        void ShowOfflineHelp();

        void ShowAdviceClicked(bool userWantsOfflineHelp);

        void SetDialogHeight(int contentHeight, int desiredHeight);

        void HideHelpAndNewsClicked(Boolean hideHelpAndNews);

        Boolean IsMarkedAsRead();

        Boolean IsViewMode();

        string GetToken();

        void SetToken(string token);

        object GetIDispatchService(string service);

        void BusinessPlatformLogout();
    }
}
