// Stand-in for the product's news server (the info centre's news feed), which can't be had: an HTTP server on
// 127.0.0.1 that serves the news files (RSS XML) of a folder by their path; a file that is not there is 404.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Stubs.NewsServer
{
    public sealed class NewsServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;
        private readonly Thread _thread;

        public NewsServer(string folder, int port)
        {
            _folder = Path.GetFullPath(folder);
            Port = port;
            _listener.Prefixes.Add(BaseAddress);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public int Port { get; private set; }

        public string BaseAddress
        {
            get { return "http://127.0.0.1:" + Port + "/"; }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string file = Path.GetFullPath(Path.Combine(_folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'))));
                    if (!file.StartsWith(_folder + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(file))
                    {
                        context.Response.StatusCode = 404;
                        continue;
                    }
                    byte[] body = File.ReadAllBytes(file);
                    context.Response.ContentType = "text/xml";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("news stand-in: " + e.Message);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
