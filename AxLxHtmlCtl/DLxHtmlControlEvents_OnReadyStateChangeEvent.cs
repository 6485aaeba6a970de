/*
 * Keeps the constructor's pEvtObj argument in a public field, storing null unchanged.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnReadyStateChangeEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnReadyStateChangeEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
