/*
 * Stores pEvtObj and cancel; since cancel is a public field, its value can later differ from the
 * constructor argument.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnErrorUpdateEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnErrorUpdateEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
