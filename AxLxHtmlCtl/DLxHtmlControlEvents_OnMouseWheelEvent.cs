/*
 * Stores pEvtObj and a cancel flag from the constructor in public fields open to reassignment.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnMouseWheelEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnMouseWheelEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
