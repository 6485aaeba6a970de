/*
 * Stores one boolean, fullScreen, as the constructor receives it; the field stays writable.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnFullScreenEvent
    {
        public bool fullScreen;

        public DLxHtmlControlEvents_OnFullScreenEvent(
            bool fullScreen)
        {            
            this.fullScreen = fullScreen;
        }
    }
}
