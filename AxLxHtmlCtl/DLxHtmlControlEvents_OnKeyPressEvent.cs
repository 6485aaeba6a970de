/*
 * Stores pEvtObj and cancel as passed; both remain public fields that any holder can rewrite.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnKeyPressEvent
    {
        public object pEvtObj;
        public bool cancel;

        public DLxHtmlControlEvents_OnKeyPressEvent(
            object pEvtObj,
            bool cancel)
        {            
            this.pEvtObj = pEvtObj;
            this.cancel = cancel;
        }
    }
}
