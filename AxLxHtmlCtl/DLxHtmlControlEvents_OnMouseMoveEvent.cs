/*
 * Carries one object argument, pEvtObj, set by the constructor and writable later.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnMouseMoveEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnMouseMoveEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
