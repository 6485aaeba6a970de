/*
 * Holds pEvtObj and cancel in public fields; cancel starts at the constructor's value and stays
 * writable.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnRowExitEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnRowExitEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
