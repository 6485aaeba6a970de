/*
 * Keeps pDisp and uRL as plain object fields; neither is checked or converted by the constructor.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnNavigateComplete2Event
    {
        public object pDisp;
        public object uRL;

        public DLxHtmlControlEvents_OnNavigateComplete2Event(
            object pDisp,
            object uRL)
        {            
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }
}
