// Stand-in for the maker's update server: serves the LDC files (the update feed) and the update packages that
// they name from a folder, over HTTP on 127.0.0.1, and takes the update manager's feedback documents (POST
// /feedback), which it keeps in Feedbacks and hands to FeedbackReceived.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.UpdateServer
{
    public sealed class UpdateServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _root;
        private readonly Thread _thread;

        public UpdateServer(string root) : this(root, 0)
        {
        }

        /// <summary>The server on the port given; 0 picks a free one.</summary>
        public UpdateServer(string root, int port)
        {
            _root = Path.GetFullPath(root);
            Port = port;
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "UpdateServer" };
            _thread.Start();
        }

        public int Port { get; private set; }

        public string BaseAddress
        {
            get { return "http://127.0.0.1:" + Port + "/"; }
        }

        /// <summary>The feedback documents received, in order.</summary>
        public List<string> Feedbacks { get; } = new List<string>();

        public event Action<string> FeedbackReceived;

        /// <summary>The paths asked for, in order.</summary>
        public List<string> Requests { get; } = new List<string>();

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
                    Answer(context);
                }
                catch (Exception)
                {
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
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            lock (Requests)
            {
                Requests.Add(context.Request.HttpMethod + " " + path);
            }
            if (context.Request.HttpMethod == "POST" && path == "/feedback")
            {
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    string body = reader.ReadToEnd();
                    lock (Feedbacks)
                    {
                        Feedbacks.Add(body);
                    }
                    FeedbackReceived?.Invoke(body);
                }
                context.Response.StatusCode = 200;
                return;
            }
            string file = Path.GetFullPath(Path.Combine(_root, path.TrimStart('/')));
            if (context.Request.HttpMethod != "GET" || !file.StartsWith(_root) || !File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            context.Response.StatusCode = 200;
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
