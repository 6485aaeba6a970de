/*
 * Stores pEvtObj and a cancel flag; cancel is a public writable field, so holders can change it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnBeforeActivateEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnBeforeActivateEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
