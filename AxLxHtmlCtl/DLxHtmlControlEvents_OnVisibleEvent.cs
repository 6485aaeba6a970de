/*
 * Holds a single boolean, visible, copied from the constructor and writable later.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnVisibleEvent
    {
        public bool visible;

        public DLxHtmlControlEvents_OnVisibleEvent(
            bool visible)
        {            
            this.visible = visible;
        }
    }
}
