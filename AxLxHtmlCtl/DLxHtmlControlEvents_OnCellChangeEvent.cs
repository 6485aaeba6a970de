/*
 * Stores the constructor's only argument, pEvtObj, in a public field without checking it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnCellChangeEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnCellChangeEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
