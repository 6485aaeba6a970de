/*
 * Holds one integer, height, as passed; no range check rejects negative or zero values.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnWindowSetHeightEvent
    {
        public int height;

        public DLxHtmlControlEvents_OnWindowSetHeightEvent(
            int height)
        {            
            this.height = height;
        }
    }
}
