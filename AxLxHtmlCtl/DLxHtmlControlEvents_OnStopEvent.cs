/*
 * Keeps pEvtObj and a cancel flag from the constructor in public, reassignable fields.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnStopEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnStopEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
