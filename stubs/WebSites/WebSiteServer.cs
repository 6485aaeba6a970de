// Stand-in for the web sites that the scrapers and loyalty targets read (the sites can't be had here).
// One HTTP server on 127.0.0.1 serves every site: the scrapers' option WebScraperBaseAddress sends a request for
// https://<host>/<path> to http://127.0.0.1:<port>/<host>/<path>, and the site registered for <host> answers it
// from what it is sent and from its own small data (members, balances, bookings).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace Stubs.WebSites
{
    /// <summary>One request to a site: path (after the host), query, form fields and the session of its cookie.</summary>
    public class SiteRequest
    {
        public string Method;
        public string Path;
        public Dictionary<string, string> Query = new Dictionary<string, string>();
        public Dictionary<string, string> Form = new Dictionary<string, string>();
        public Dictionary<string, string> Session;
    }

    /// <summary>The answer of a site.</summary>
    public class SiteResponse
    {
        public int Status = 200;
        public string ContentType = "text/html; charset=utf-8";
        public string Body = "";
        /// <summary>The address a redirect (Status 302) points to.</summary>
        public string Location;

        public static SiteResponse Html(string body) { return new SiteResponse { Body = body }; }
        public static SiteResponse Json(string body) { return new SiteResponse { Body = body, ContentType = "application/json; charset=utf-8" }; }
        public static SiteResponse NotFound() { return new SiteResponse { Status = 404, Body = "<html><body>not found</body></html>" }; }
    }

    public interface ISite
    {
        /// <summary>The host names the site answers for.</summary>
        IEnumerable<string> Hosts { get; }

        SiteResponse Handle(SiteRequest request);
    }

    public class WebSiteServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, ISite> sites = new Dictionary<string, ISite>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Dictionary<string, string>> sessions = new Dictionary<string, Dictionary<string, string>>();
        private Thread thread;

        public WebSiteServer(int port, params ISite[] siteList)
        {
            Port = port;
            foreach (ISite site in siteList)
                foreach (string host in site.Hosts)
                    sites[host] = site;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public int Port { get; private set; }

        /// <summary>The value for the scrapers' option WebScraperBaseAddress.</summary>
        public string BaseAddress
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("web stand-in: " + e);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string[] parts = context.Request.Url.AbsolutePath.TrimStart('/').Split(new[] { '/' }, 2);
            ISite site;
            SiteResponse response;
            if (!sites.TryGetValue(parts[0], out site))
                response = SiteResponse.NotFound();
            else
            {
                SiteRequest request = new SiteRequest { Method = context.Request.HttpMethod, Path = parts.Length > 1 ? parts[1] : "" };
                foreach (string key in context.Request.QueryString.AllKeys)
                    if (key != null)
                        request.Query[key] = context.Request.QueryString[key];
                if (context.Request.HasEntityBody)
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    foreach (string pair in body.Split('&'))
                        if (pair.Contains("="))
                            request.Form[HttpUtility.UrlDecode(pair.Substring(0, pair.IndexOf('=')))] = HttpUtility.UrlDecode(pair.Substring(pair.IndexOf('=') + 1));
                }
                Cookie cookie = context.Request.Cookies["session"];
                lock (sessions)
                {
                    if (cookie == null || !sessions.TryGetValue(cookie.Value, out request.Session))
                    {
                        string id = Guid.NewGuid().ToString("N");
                        request.Session = new Dictionary<string, string>();
                        sessions[id] = request.Session;
                        context.Response.AppendHeader("Set-Cookie", "session=" + id + "; Path=/");
                    }
                }
                lock (site)
                    response = site.Handle(request);
            }
            byte[] data = Encoding.UTF8.GetBytes(response.Body);
            context.Response.StatusCode = response.Status;
            context.Response.ContentType = response.ContentType;
            if (response.Location != null)
                context.Response.RedirectLocation = response.Location;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }

        /// <summary>HTML-escapes text for a page.</summary>
        public static string Escape(string text)
        {
            return HttpUtility.HtmlEncode(text);
        }
    }
}
