/*
 * Stores pEvtObj and a cancel flag given to the constructor, both in public writable fields.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDblClickEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnDblClickEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
