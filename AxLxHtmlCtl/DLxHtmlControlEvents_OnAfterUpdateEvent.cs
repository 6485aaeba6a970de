/*
 * Keeps the single pEvtObj argument in a public field, storing null as given.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnAfterUpdateEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnAfterUpdateEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
