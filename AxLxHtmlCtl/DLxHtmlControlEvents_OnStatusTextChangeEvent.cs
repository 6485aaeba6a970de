/*
 * Stores the string text as passed, with no trimming, and keeps null unchanged.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnStatusTextChangeEvent
    {
        public string text;

        public DLxHtmlControlEvents_OnStatusTextChangeEvent(
            string text)
        {            
            this.text = text;
        }
    }
}
