/*
 * Holds one object argument, pEvtObj, exactly as the constructor receives it, including null.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnBeforeEditFocusEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnBeforeEditFocusEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
