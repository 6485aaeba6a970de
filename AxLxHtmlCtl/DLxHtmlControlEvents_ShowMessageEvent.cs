/*
 * Copies seven constructor arguments into public fields; plResult has no constructor parameter, so
 * it starts at 0 and changes only if some code assigns it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_ShowMessageEvent
    {
        public int hwnd;
        public string bstrText;
        public string bstrCaption;
        /// <summary>
        /// A plain int; the constructor neither interprets nor limits its value.
        /// </summary>
        public int dwType;
        public string bstrHelpFile;
        public int dwHelpContext;
        public int plResult;
        public int phres;

        public DLxHtmlControlEvents_ShowMessageEvent(
            int hwnd,
            string bstrText,
            string bstrCaption,
            int dwType,
            string bstrHelpFile,
            int dwHelpContext,
            int phres)
        {            
            this.hwnd = hwnd;
            this.bstrText = bstrText;
            this.bstrCaption = bstrCaption;
            this.dwType = dwType;
            this.bstrHelpFile = bstrHelpFile;
            this.dwHelpContext = dwHelpContext;
            this.phres = phres;
        }
    }
}
