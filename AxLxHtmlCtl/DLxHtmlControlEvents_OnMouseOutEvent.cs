/*
 * Stores the pEvtObj argument in a public field; null is kept as given.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnMouseOutEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnMouseOutEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
