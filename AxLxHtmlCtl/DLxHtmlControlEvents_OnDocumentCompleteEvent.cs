/*
 * Stores pDisp and uRL as object plus the boolean topLevelFrame; no field is checked, so null
 * objects are stored as given.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;
        public bool topLevelFrame;

        public DLxHtmlControlEvents_OnDocumentCompleteEvent(
            object pDisp,
            object uRL,
            bool topLevelFrame)
        {            
            this.pDisp = pDisp;
            this.uRL = uRL;
            this.topLevelFrame = topLevelFrame;
        }
    }
}
