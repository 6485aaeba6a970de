/*
 * Carries one object, pEvtObj, copied from the constructor into a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDeactivateEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnDeactivateEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
