/*
 * Stores progress and progressMax as two integers; the constructor does not compare them, so
 * progress may exceed progressMax.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnProgressChangeEvent
    {
        public int progress;
        public int progressMax;

        public DLxHtmlControlEvents_OnProgressChangeEvent(
            int progress,
            int progressMax)
        {            
            this.progress = progress;
            this.progressMax = progressMax;
        }
    }
}
