/*
 * Copies three integers, pdwFlags, pdwDoubleClick and phres, into public fields that any holder of
 * the instance can later overwrite.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_GetHostInfoEvent
    {
        public int pdwFlags;
        public int pdwDoubleClick;
        public int phres;

        public DLxHtmlControlEvents_GetHostInfoEvent(
            int pdwFlags,
            int pdwDoubleClick,
            int phres)
        {            
            this.pdwFlags = pdwFlags;
            this.pdwDoubleClick = pdwDoubleClick;
            this.phres = phres;
        }
    }
}
