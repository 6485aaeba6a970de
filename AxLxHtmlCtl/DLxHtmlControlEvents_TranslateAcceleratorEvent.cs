/*
 * Copies seven constructor arguments into same-named public fields, all integers except
 * bstrGuidCmdGroup, which is stored as a string without parsing.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_TranslateAcceleratorEvent
    {
        public int hwnd;
        public int nMessage;
        /// <summary>
        /// wParam and lParam are 32-bit ints here, so values wider than 32 bits cannot be held.
        /// </summary>
        public int wParam;
        public int lParam;
        public string bstrGuidCmdGroup;
        public int nCmdID;
        public int phres;

        public DLxHtmlControlEvents_TranslateAcceleratorEvent(
            int hwnd,
            int nMessage,
            int wParam,
            int lParam,
            string bstrGuidCmdGroup,
            int nCmdID,
            int phres)
        {            
            this.hwnd = hwnd;
            this.nMessage = nMessage;
            this.wParam = wParam;
            this.lParam = lParam;
            this.bstrGuidCmdGroup = bstrGuidCmdGroup;
            this.nCmdID = nCmdID;
            this.phres = phres;
        }
    }
}
