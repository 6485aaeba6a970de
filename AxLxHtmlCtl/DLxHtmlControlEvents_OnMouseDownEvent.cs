/*
 * Keeps the object pEvtObj as passed, without validation, in a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnMouseDownEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnMouseDownEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
