/*
 * Stores one object, pEvtObj, as passed; the class adds no other state.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnRowsDeleteEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnRowsDeleteEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
