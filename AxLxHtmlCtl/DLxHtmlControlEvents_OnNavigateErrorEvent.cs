/*
 * Copies four object arguments and a cancel flag into public fields; statusCode is typed object,
 * so any value type it carries stays boxed until a reader casts it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnNavigateErrorEvent
    {
        public object pDisp;
        public object uRL;
        public object targetFrameName;
        public object statusCode;
        public bool cancel;

        public DLxHtmlControlEvents_OnNavigateErrorEvent(
            object pDisp,
            object uRL,
            object targetFrameName,
            object statusCode,
            bool cancel)
        {            
            this.pDisp = pDisp;
            this.uRL = uRL;
            this.targetFrameName = targetFrameName;
            this.statusCode = statusCode;
            this.cancel = cancel;
        }
    }
}
