/*
 * Holds pEvtObj and cancel in public fields; cancel keeps the constructor value until a holder
 * writes it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnContextMenuEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnContextMenuEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
