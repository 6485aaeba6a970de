/*
 * Holds the pEvtObj argument in a public field, with no check for null.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDataAvailableEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnDataAvailableEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
