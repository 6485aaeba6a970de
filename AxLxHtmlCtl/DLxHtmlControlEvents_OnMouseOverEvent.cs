/*
 * Holds pEvtObj in its single field, assigned once by the constructor.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnMouseOverEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnMouseOverEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
