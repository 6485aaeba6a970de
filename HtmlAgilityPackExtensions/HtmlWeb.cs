using System;
using System.Net;
using System.Text;
using VELSAFEN.Net;

// The scraper layer's own HtmlWeb: it takes the place of the package's HtmlWeb within this product (the package
// keeps HtmlDocument/HtmlNode), with the shape the scrapers use: a static timeout, and handlers that see the
// product's BACHttpWebRequest/BACHttpWebResponse and a trace buffer.
namespace HtmlAgilityPack
{
    public class HtmlWeb
    {
        /// <summary>The timeout of every request in milliseconds.</summary>
        public static int Timeout = 100000;

        public delegate bool PreRequestHandler(BACHttpWebRequest request);

        public delegate void PostResponseHandler(BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder traceBuffer);

        public PreRequestHandler PreRequest;

        public PostResponseHandler PostResponse;

        /// <summary>The session's cookies.</summary>
        protected CookieContainer cookies = new CookieContainer();

        public virtual string UserAgent { get; set; } = "Mozilla/5.0 (Windows NT 10.0; Win64; x64)";

        /// <summary>The character set to read answers in, whatever they declare (null: their own).</summary>
        public string OverrideResponseEncoding { get; set; }

        public CookieContainer Cookies
        {
            get { return cookies; }
            protected set { cookies = value; }
        }

        /// <summary>The address of the last answer (after redirects).</summary>
        public Uri LastResponseUri { get; protected set; }

        /// <summary>The address that the last answer redirects to (null if it is no redirect).</summary>
        public string RedirectUrl { get; protected set; }

        /// <summary>The HTTP status of the last answer.</summary>
        public HttpStatusCode StatusCode { get; protected set; }

        public HtmlDocument Load(string url)
        {
            return Request(url, "GET", null, null);
        }

        /// <summary>
        /// Sends a request and parses the answer. With the option "WebScraperBaseAddress" set (e.g. http://127.0.0.1:8090),
        /// an address of another host goes to that base address with the host as first path segment.
        /// </summary>
        protected HtmlDocument Request(string url, string method, string contentType, byte[] body)
        {
            BACHttpWebRequest request = new BACHttpWebRequest(MapAddress(Resolve(url)));
            request.Method = method;
            request.Timeout = Timeout;
            request.CookieContainer = cookies;
            request.UserAgent = UserAgent;
            request.DontThrowOnHttpError = true;
            if (LastResponseUri != null)
                request.SetReferer(LastResponseUri.AbsoluteUri);
            if (contentType != null)
                request.ContentType = contentType;
            request.Body = body;
            if (PreRequest != null && !PreRequest(request))
                return null;
            BACHttpWebResponse response = request.GetResponse();
            LastResponseUri = UnmapAddress(response.ResponseUri);
            RedirectUrl = response.Headers[HttpResponseHeader.Location];
            StatusCode = response.StatusCode;
            StringBuilder traceBuffer = new StringBuilder();
            traceBuffer.Append(method).Append(' ').Append(request.RequestUri).Append(" -> ").Append((int)response.StatusCode).Append("\r\n");
            if (PostResponse != null)
                PostResponse(request, response, traceBuffer);
            OnResponse(response, traceBuffer);
            HtmlDocument doc = new HtmlDocument();
            doc.Load(response.GetResponseStream(), OverrideResponseEncoding != null ? Encoding.GetEncoding(OverrideResponseEncoding) : response.GetEncoding());
            return doc;
        }

        /// <summary>An address relative to the last answer's.</summary>
        protected virtual Uri Resolve(string url)
        {
            return LastResponseUri != null ? new Uri(LastResponseUri, url) : new Uri(url);
        }

        /// <summary>Called after each answer with the trace of the request.</summary>
        protected virtual void OnResponse(BACHttpWebResponse response, StringBuilder traceBuffer)
        {
        }

        /// <summary>The site's own (https) address of an answer that came through the option "WebScraperBaseAddress", so
        /// that addresses relative to it (also those from the site's root) stay on the site.</summary>
        internal static Uri UnmapAddress(Uri uri)
        {
            string baseAddress = BACConfig.GetOption("WebScraperBaseAddress");
            if (string.IsNullOrEmpty(baseAddress) || uri == null)
                return uri;
            Uri target = new Uri(baseAddress);
            string[] parts = uri.AbsolutePath.TrimStart('/').Split(new[] { '/' }, 2);
            if (uri.Host != target.Host || uri.Port != target.Port || parts[0].Length == 0)
                return uri;
            return new Uri("https://" + parts[0] + "/" + (parts.Length > 1 ? parts[1] : "") + uri.Query);
        }

        internal static Uri MapAddress(Uri uri)
        {
            string baseAddress = BACConfig.GetOption("WebScraperBaseAddress");
            if (string.IsNullOrEmpty(baseAddress))
                return uri;
            Uri target = new Uri(baseAddress);
            if (uri.Host == target.Host && uri.Port == target.Port)
                return uri;
            return new Uri(target, "/" + uri.Host + uri.PathAndQuery);
        }
    }
}
