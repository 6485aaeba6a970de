/*
 * Stores pEvtObj and cancel from the constructor; both are public fields, so their values can
 * change after construction.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnSelectStartEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnSelectStartEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
