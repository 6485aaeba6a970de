/*
 * Holds one integer, width, with no check against zero or negatives.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnWindowSetWidthEvent
    {
        public int width;

        public DLxHtmlControlEvents_OnWindowSetWidthEvent(
            int width)
        {            
            this.width = width;
        }
    }
}
