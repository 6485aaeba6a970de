// Own code: the COM interfaces of the start page's HTML page (PageHZT): what the native product calls on it and the
// event it raises, written from PageHZT and its callers.
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Components.UI.Startpage
{
    /// <summary>
    /// What the native product calls on the HTML page.
    /// </summary>
    [ComVisible(true)]
    public interface IPageHZT40
    {
        string HtmlFile { get; set; }

        void AddNamedItem(string name, Object namedItem);

        void EvalScript(String Script);
    }

    /// <summary>
    /// The page's event: a document is loaded.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPageHZTEvents
    {
        void DocumentComplete(object sender, string Url, object Disp);
    }
}
