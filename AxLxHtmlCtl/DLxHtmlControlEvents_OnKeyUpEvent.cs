/*
 * Stores pEvtObj, its only field, directly from the constructor argument.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnKeyUpEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnKeyUpEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
