/*
 * Exception that keeps the HTTP status code of a failed web request alongside its message.
 */
using System;
using System.Net;

namespace Tallatix.InternetUpdate.BL
{
    public class LxWebException : Exception
    {
        private HttpStatusCode _code;

        public LxWebException(HttpStatusCode code, string message)
            : base(message)
        {
            _code = code;
        }

        public HttpStatusCode HttpStatusCode
        {
            get { return _code; }
        }
    }
}
