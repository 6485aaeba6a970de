/*
 * Pairs pEvtObj with a boolean cancel, both copied from constructor arguments into public fields
 * open to later writes.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnBeforeDeactivateEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnBeforeDeactivateEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
