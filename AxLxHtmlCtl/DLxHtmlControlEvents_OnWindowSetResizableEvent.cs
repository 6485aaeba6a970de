/*
 * Carries one boolean, resizable, set by the constructor in a public writable field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnWindowSetResizableEvent
    {
        public bool resizable;

        public DLxHtmlControlEvents_OnWindowSetResizableEvent(
            bool resizable)
        {            
            this.resizable = resizable;
        }
    }
}
