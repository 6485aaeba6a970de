/*
 * Stores pEvtObj in its only field; the constructor does nothing else.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDataSetCompleteEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnDataSetCompleteEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
