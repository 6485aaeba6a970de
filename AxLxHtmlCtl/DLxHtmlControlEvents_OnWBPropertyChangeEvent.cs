/*
 * Stores the string szProperty as passed, null included, in a public field that stays writable.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnWBPropertyChangeEvent
    {
        public string szProperty;

        public DLxHtmlControlEvents_OnWBPropertyChangeEvent(
            string szProperty)
        {            
            this.szProperty = szProperty;
        }
    }
}
