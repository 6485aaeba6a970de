/*
 * Wraps pEvtObj in a public field; the constructor performs no checks.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnKeyDownEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnKeyDownEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
