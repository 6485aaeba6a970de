/*
 * Wraps pEvtObj in its only public field, assigned directly by the constructor.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnRowsInsertedEvent
    {
        public object pEvtObj;

        public DLxHtmlControlEvents_OnRowsInsertedEvent(
            object pEvtObj)
        {            
            this.pEvtObj = pEvtObj;
        }
    }
}
