/*
 * Holds only a cancel flag, set by the constructor and writable afterwards.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnFileDownloadEvent
    {
        public bool cancel;

        public DLxHtmlControlEvents_OnFileDownloadEvent(
            bool cancel)
        {            
            this.cancel = cancel;
        }
    }
}
