/*
 * Holds pEvtObj and a cancel flag in public fields set by the constructor and changeable
 * afterwards.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnHelpEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnHelpEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
