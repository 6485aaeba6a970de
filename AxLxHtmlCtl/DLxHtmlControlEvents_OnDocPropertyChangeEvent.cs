/*
 * Keeps pEvtObj as passed in its single public field; null is accepted.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDocPropertyChangeEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnDocPropertyChangeEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
