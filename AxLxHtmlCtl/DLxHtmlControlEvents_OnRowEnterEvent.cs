/*
 * Carries pEvtObj, copied from the constructor, in a single public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnRowEnterEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnRowEnterEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
