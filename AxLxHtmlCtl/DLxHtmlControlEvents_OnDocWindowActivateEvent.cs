/*
 * Holds one boolean, fActivate, set by the constructor and open to later writes.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnDocWindowActivateEvent
    {
        public bool fActivate;

        public DLxHtmlControlEvents_OnDocWindowActivateEvent(
            bool fActivate)
        {            
            this.fActivate = fActivate;
        }
    }
}
