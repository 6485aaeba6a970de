/*
 * Holds one boolean, theaterMode, copied from the constructor into a public field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnTheaterModeEvent
    {
        public bool theaterMode;

        public DLxHtmlControlEvents_OnTheaterModeEvent(
            bool theaterMode)
        {            
            this.theaterMode = theaterMode;
        }
    }
}
