/*
 * Copies six object arguments and a cancel flag into public fields; no value is checked or
 * converted, so uRL, flags and the rest keep whatever runtime type the caller passed.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnBeforeNavigate2Event
    {
        public object pDisp;
        public object uRL;
        public object flags;
        public object targetFrameName;
        public object postData;
        public object headers;
        /// <summary>
        /// The only value-type field here; any holder may overwrite it after construction.
        /// </summary>
        public bool cancel;

        public DLxHtmlControlEvents_OnBeforeNavigate2Event(
            object pDisp,
            object uRL,
            object flags,
            object targetFrameName,
            object postData,
            object headers,
            bool cancel)
        {            
            this.pDisp = pDisp;
            this.uRL = uRL;
            this.flags = flags;
            this.targetFrameName = targetFrameName;
            this.postData = postData;
            this.headers = headers;
            this.cancel = cancel;
        }
    }
}
