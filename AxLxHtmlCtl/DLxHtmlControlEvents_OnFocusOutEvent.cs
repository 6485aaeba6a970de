/*
 * Keeps pEvtObj exactly as given, including null, in a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnFocusOutEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnFocusOutEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
