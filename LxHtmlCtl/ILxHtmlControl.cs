// The control interface of the LxHtmlCtl type library (the native HTML host control), as the AxImp wrapper
// AxLxHtmlControl calls it, and the type library's two flag enumerations.
namespace LxHtmlCtl
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("5a9d5d39-6f7e-4c1a-9d8e-2f1b3c4d5e6f")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILxHtmlControl
    {
        object WebBrowser { get; }

        object HtmlDocument { get; }

        string HTMLString { get; set; }

        string HTMLFile { get; set; }

        string XMLFile { get; set; }

        string XSLFile { get; set; }

        object XMLDoc { get; set; }

        object XSLDoc { get; set; }

        uint DocHostFlags { get; set; }

        DOCHOSTUIDBLCLKFLAGS DocHostDoubleClickFlags { get; set; }

        string BaseHref { get; set; }

        string HostCss { get; set; }

        string HostNS { get; set; }

        bool EnableContextMenu { get; set; }

        bool EnableF5Refresh { get; set; }

        string OptionKeyPath { get; set; }

        string MsgBoxTitle { get; set; }

        int ContentWidth { get; }

        int ContentHeight { get; }

        object get_HtmlDocumentEx(string bstrFrame);

        object get_HtmlElement(string bstrName);

        object get_HtmlElementEx(string bstrFrame, string bstrName);

        void ShowContent();

        void AddNamedItem(object pDisp, string bstrName, object pItem, bool vbConnect);

        void RemoveNamedItem(object pDisp, string bstrName);

        void AddTypeLib(object pDisp, object typeLib);

        void AddTypeLib2(object pDisp, int hInstance, int dwResID);

        object RunScript(object pDisp, string bstrFunctionName, object varArgument);

        object RunScript2(object pDisp, string bstrFunctionName, object[] saArguments);

        void ResizeToContent(RESIZETOCONTENTFLAGS resizeToContent);

        void SetParam(object vSelect, object vValue);

        object GetParam(object vSelect);

        object GetSysColorXML(string bstrSaveTo);

        string GetSysColor(int lIndex);
    }

    [Flags]
    public enum RESIZETOCONTENTFLAGS
    {
        RTC_NONE = 0,
        RTC_WIDTH = 1,
        RTC_HEIGHT = 2
    }

    public enum DOCHOSTUIDBLCLKFLAGS
    {
        DOCHOSTUIDBLCLK_DEFAULT = 0,
        DOCHOSTUIDBLCLK_SHOWPROPERTIES = 1,
        DOCHOSTUIDBLCLK_SHOWCODE = 2
    }
}
