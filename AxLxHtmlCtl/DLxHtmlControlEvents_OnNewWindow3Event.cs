/*
 * Stores ppDisp, cancel, the unsigned dwFlags and two strings exactly as passed; dwFlags is uint,
 * so no negative value can be stored, and null strings are kept as given.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnNewWindow3Event
    {
        public object ppDisp;
        public bool cancel;
        public uint dwFlags;
        public string bstrUrlContext;
        public string bstrUrl;

        public DLxHtmlControlEvents_OnNewWindow3Event(
            object ppDisp,
            bool cancel,
            uint dwFlags,
            string bstrUrlContext,
            string bstrUrl)
        {            
            this.ppDisp = ppDisp;
            this.cancel = cancel;
            this.dwFlags = dwFlags;
            this.bstrUrlContext = bstrUrlContext;
            this.bstrUrl = bstrUrl;
        }
    }
}
