/*
 * Holds the pEvtObj argument in a public field with no validation or conversion.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnSelectionChangeEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnSelectionChangeEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
