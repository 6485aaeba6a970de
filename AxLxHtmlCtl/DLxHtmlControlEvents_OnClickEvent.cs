/*
 * Keeps pEvtObj and the cancel flag in public fields; neither is validated, and both may be
 * reassigned.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnClickEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnClickEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
