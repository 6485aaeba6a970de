/*
 * Stores the string text exactly as given, including null, in a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnTitleChangeEvent
    {
        public string text;

        public DLxHtmlControlEvents_OnTitleChangeEvent(
            string text)
        {            
            this.text = text;
        }
    }
}
