/*
 * Records pEvtObj and cancel from the constructor in public fields that stay writable after the
 * object is built.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnBeforeUpdateEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnBeforeUpdateEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
