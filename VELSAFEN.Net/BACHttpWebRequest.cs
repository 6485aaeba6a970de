using System;
using System.IO;
using System.Net;
using System.Text;

namespace VELSAFEN.Net
{
    /// <summary>An HTTP request of the banking library (web scrapers, FinTS over HTTPS).</summary>
    public class BACHttpWebRequest
    {
        private readonly HttpWebRequest request;
        private byte[] body;

        public BACHttpWebRequest(Uri uri)
        {
            request = (HttpWebRequest)WebRequest.Create(uri);
            request.Timeout = BACConfig.Timeout;
            request.AllowAutoRedirect = true;
        }

        public Uri RequestUri
        {
            get { return request.RequestUri; }
        }

        public string Method
        {
            get { return request.Method; }
            set { request.Method = value; }
        }

        /// <summary>Headers to send besides those the properties set; a header such as User-Agent or Accept given here goes to its property when sent.</summary>
        public WebHeaderCollection Headers
        {
            get { return headers; }
        }

        private readonly WebHeaderCollection headers = new WebHeaderCollection();

        public string Accept
        {
            get { return request.Accept; }
            set { request.Accept = value; }
        }

        public string ContentType
        {
            get { return request.ContentType; }
            set { request.ContentType = value; }
        }

        public string UserAgent
        {
            get { return request.UserAgent; }
            set { request.UserAgent = value; }
        }

        public bool Expect100Continue
        {
            get { return request.ServicePoint.Expect100Continue; }
            set { request.ServicePoint.Expect100Continue = value; }
        }

        public CookieContainer CookieContainer
        {
            get { return request.CookieContainer; }
            set { request.CookieContainer = value; }
        }

        public int Timeout
        {
            get { return request.Timeout; }
            set { request.Timeout = value; }
        }

        /// <summary>Answers with an HTTP error status are returned instead of thrown.</summary>
        public bool DontThrowOnHttpError { get; set; }

        /// <summary>The request body, sent by <see cref="GetResponse"/>.</summary>
        public byte[] Body
        {
            get { return body; }
            set { body = value; }
        }

        public void SetReferer(string referer)
        {
            request.Referer = referer;
        }

        public void SetAutoRedirect(bool autoRedirect)
        {
            request.AllowAutoRedirect = autoRedirect;
        }

        public BACHttpWebResponse GetResponse()
        {
            foreach (string name in headers.AllKeys)
            {
                if (string.Equals(name, "User-Agent", StringComparison.OrdinalIgnoreCase))
                    request.UserAgent = headers[name];
                else if (string.Equals(name, "Accept", StringComparison.OrdinalIgnoreCase))
                    request.Accept = headers[name];
                else
                    request.Headers[name] = headers[name];
            }
            if (body != null)
            {
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            try
            {
                return new BACHttpWebResponse((HttpWebResponse)request.GetResponse());
            }
            catch (WebException e)
            {
                if (DontThrowOnHttpError && e.Response is HttpWebResponse)
                    return new BACHttpWebResponse((HttpWebResponse)e.Response);
                throw;
            }
        }
    }

    /// <summary>The answer to a <see cref="BACHttpWebRequest"/>; its content is buffered so that it can be read more than once.</summary>
    public class BACHttpWebResponse
    {
        private readonly byte[] content;

        public BACHttpWebResponse(HttpWebResponse response)
        {
            using (response)
            {
                ContentType = response.ContentType;
                CharacterSet = response.CharacterSet;
                Cookies = response.Cookies;
                Headers = response.Headers;
                ResponseUri = response.ResponseUri;
                StatusCode = response.StatusCode;
                MemoryStream ms = new MemoryStream();
                using (Stream stream = response.GetResponseStream())
                    stream.CopyTo(ms);
                content = ms.ToArray();
            }
        }

        public string ContentType { get; private set; }
        public string CharacterSet { get; private set; }
        public CookieCollection Cookies { get; private set; }
        public WebHeaderCollection Headers { get; private set; }
        public Uri ResponseUri { get; private set; }
        public HttpStatusCode StatusCode { get; private set; }

        public Stream GetResponseStream()
        {
            return new MemoryStream(content, false);
        }

        /// <summary>The content as text in the character set <paramref name="charset"/> (null: the answer's own).</summary>
        public string GetContent(string charset)
        {
            return (charset == null ? GetEncoding() : Encoding.GetEncoding(charset)).GetString(content);
        }

        public byte[] GetContent()
        {
            return (byte[])content.Clone();
        }

        /// <summary>The content as text in the answer's character set (UTF-8 if it names none).</summary>
        public Encoding GetEncoding()
        {
            try
            {
                return string.IsNullOrEmpty(CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(CharacterSet.Trim('"'));
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }
    }
}
