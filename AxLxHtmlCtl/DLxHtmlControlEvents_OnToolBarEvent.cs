/*
 * Carries one boolean, toolBar, set once by the constructor in a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnToolBarEvent
    {
        public bool toolBar;

        public DLxHtmlControlEvents_OnToolBarEvent(
            bool toolBar)
        {            
            this.toolBar = toolBar;
        }
    }
}
