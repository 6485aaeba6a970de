/*
 * Stores the integer left as given; negative values are kept unchanged.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnWindowSetLeftEvent
    {
        public int left;

        public DLxHtmlControlEvents_OnWindowSetLeftEvent(
            int left)
        {            
            this.left = left;
        }
    }
}
