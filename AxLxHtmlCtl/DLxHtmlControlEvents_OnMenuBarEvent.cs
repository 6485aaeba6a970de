/*
 * Holds one boolean, menuBar, copied from the constructor into a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnMenuBarEvent
    {
        public bool menuBar;

        public DLxHtmlControlEvents_OnMenuBarEvent(
            bool menuBar)
        {            
            this.menuBar = menuBar;
        }
    }
}
