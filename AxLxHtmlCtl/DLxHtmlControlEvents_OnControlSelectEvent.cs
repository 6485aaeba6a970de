/*
 * Copies pEvtObj and cancel from its constructor; both fields are public, so anyone with the
 * instance may change them.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnControlSelectEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnControlSelectEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
