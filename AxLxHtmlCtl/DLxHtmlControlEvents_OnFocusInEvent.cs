/*
 * Stores the one constructor argument, pEvtObj, in a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnFocusInEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnFocusInEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
