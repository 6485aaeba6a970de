/*
 * Keeps pEvtObj and cancel from the constructor in public fields that callers may overwrite.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDragStartEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnDragStartEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
