/*
 * Wraps one object, pEvtObj, passed to the constructor, in a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnActivateEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnActivateEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
