/*
 * Stores ppDisp and cancel as passed; both fields are public and may be replaced after
 * construction.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnNewWindow2Event
    {
        public object ppDisp;
        public bool cancel;

        public DLxHtmlControlEvents_OnNewWindow2Event(
            object ppDisp,
            bool cancel)
        {            
            this.ppDisp = ppDisp;
            this.cancel = cancel;
        }
    }
}
