/*
 * Only phres is set by the constructor; ppDispatch starts null until something assigns it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_GetExternalEvent
    {
        public object ppDispatch;
        public int phres;

        public DLxHtmlControlEvents_GetExternalEvent(
            int phres)
        {            
            this.phres = phres;
        }
    }
}
