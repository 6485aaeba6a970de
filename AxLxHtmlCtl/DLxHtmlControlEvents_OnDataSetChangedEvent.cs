/*
 * Wraps a single object, pEvtObj, set once by the constructor and writable afterwards.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDataSetChangedEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnDataSetChangedEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
