/*
 * Stores two integers, cx and cy, as passed; no range check is made, so negatives are kept.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnClientToHostWindowEvent
    {
        public int cx;
        public int cy;

        public DLxHtmlControlEvents_OnClientToHostWindowEvent(
            int cx,
            int cy)
        {            
            this.cx = cx;
            this.cy = cy;
        }
    }
}
