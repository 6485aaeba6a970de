/*
 * Carries a single boolean, fActivate, copied from the constructor into a public writable field.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnFrameWindowActivateEvent
    {
        public bool fActivate;

        public DLxHtmlControlEvents_OnFrameWindowActivateEvent(
            bool fActivate)
        {            
            this.fActivate = fActivate;
        }
    }
}
