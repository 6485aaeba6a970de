/*
 * Stores the integer top exactly as passed, including negative values.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnWindowSetTopEvent
    {
        public int top;

        public DLxHtmlControlEvents_OnWindowSetTopEvent(
            int top)
        {            
            this.top = top;
        }
    }
}
