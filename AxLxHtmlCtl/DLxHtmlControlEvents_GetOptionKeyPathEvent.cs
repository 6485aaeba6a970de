/*
 * Stores dw and phres from the constructor; the string pbstrKey has no parameter and is left null
 * until something assigns it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_GetOptionKeyPathEvent
    {
        public string pbstrKey;
        public int dw;
        public int phres;

        public DLxHtmlControlEvents_GetOptionKeyPathEvent(
            int dw,
            int phres)
        {            
            this.dw = dw;
            this.phres = phres;
        }
    }
}
