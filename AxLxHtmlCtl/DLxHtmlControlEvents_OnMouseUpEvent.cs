/*
 * Wraps the constructor's one object argument, pEvtObj, in a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnMouseUpEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnMouseUpEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
