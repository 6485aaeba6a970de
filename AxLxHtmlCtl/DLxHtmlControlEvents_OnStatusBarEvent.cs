/*
 * Carries one boolean, statusBar, set by the constructor and writable by any holder.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnStatusBarEvent
    {
        public bool statusBar;

        public DLxHtmlControlEvents_OnStatusBarEvent(
            bool statusBar)
        {            
            this.statusBar = statusBar;
        }
    }
}
