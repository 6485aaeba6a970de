/*
 * Holds a single boolean set by the constructor in a public, writable field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_EnableModelessEvent
    {
        public bool fEnable;

        public DLxHtmlControlEvents_EnableModelessEvent(
            bool fEnable)
        {            
            this.fEnable = fEnable;
        }
    }
}
