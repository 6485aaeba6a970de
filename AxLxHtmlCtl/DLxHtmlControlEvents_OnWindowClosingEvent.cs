/*
 * Stores two booleans, isChildWindow and cancel, in public fields that stay writable after
 * construction, so cancel may later differ from its argument.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnWindowClosingEvent
    {
        public bool isChildWindow;
        public bool cancel;

        public DLxHtmlControlEvents_OnWindowClosingEvent(
            bool isChildWindow,
            bool cancel)
        {            
            this.isChildWindow = isChildWindow;
            this.cancel = cancel;
        }
    }
}
