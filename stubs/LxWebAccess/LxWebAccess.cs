// Stand-in for the host's COM server "LxWebAccess" (Tallatix.Components.LxWebAccess): web sessions
// and requests of the product, and its proxy configuration. Requests go out through
// HttpWebRequest; configuration values come from the program's appSettings "LxWebAccess.<key>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace Tallatix.Components.LxWebAccess
{
    [Flags]
    public enum CreateSessionFlags
    {
        None = 0,
        NoUI = 1,
        NoCache = 2,
        Manual = 4,
        Synchronous = 8
    }

    /// <summary>
    /// Error codes (HRESULTs) of the web access's COMExceptions.
    /// </summary>
    public enum LxWebAccessError
    {
        Lxwa_E_RequestTimeout = unchecked((int)0x80040201),
        Lxwa_E_ServiceTemporarilyNotAvailable = unchecked((int)0x80040202),
        Lxwa_E_ServiceUnavailable = unchecked((int)0x80040203)
    }

    public interface ILxHttpHeaders
    {
        string this[string name] { get; set; }
    }

    public interface ILxWebAccess : IDisposable
    {
        string GetConfigurationValue(string key);

        object GetInfo(string name);

        void CheckShutdown();

        ILxWebSession CreateSession(IntPtr parentWindow, CreateSessionFlags flags);

        void ShowConfigurationDialog(IntPtr parentWindow);
    }

    public interface ILxWebSession : IDisposable
    {
        ILxWebRequest CreateWebRequest(string url, string method);
    }

    public interface ILxWebRequest : IDisposable
    {
        void AddHeader(string name, string value);

        ILxHttpHeaders Headers { get; }

        ILxWebResult Execute();
    }

    public interface ILxWebResult : IDisposable
    {
        HttpStatusCode ResultCode { get; }

        ILxHttpHeaders Headers { get; }

        Stream DataStream { get; }
    }

    public class LxWebAccess : ILxWebAccess
    {
        // The program's appSettings, read from its configuration file once: on Mono the web-service
        // classes replace the configuration system, after which ConfigurationManager sees none.
        private static readonly Dictionary<string, string> AppSettings = ReadAppSettings();

        private static Dictionary<string, string> ReadAppSettings()
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (File.Exists(file))
            {
                foreach (XElement add in XDocument.Load(file).Descendants("appSettings").Elements("add"))
                {
                    settings[(string)add.Attribute("key")] = (string)add.Attribute("value");
                }
            }
            return settings;
        }

        private static string Setting(string key)
        {
            string value;
            return AppSettings.TryGetValue(key, out value) ? value : null;
        }
        public string GetConfigurationValue(string key)
        {
            return Setting("LxWebAccess." + key);
        }

        public object GetInfo(string name)
        {
            return name == "Version" ? typeof(LxWebAccess).Assembly.GetName().Version.ToString() : null;
        }

        public void CheckShutdown()
        {
        }

        public ILxWebSession CreateSession(IntPtr parentWindow, CreateSessionFlags flags)
        {
            return new Session();
        }

        public void ShowConfigurationDialog(IntPtr parentWindow)
        {
            System.Diagnostics.Trace.WriteLine("LxWebAccess: the proxy configuration is set in the program's appSettings (LxWebAccess.proxy/...)");
        }

        public void Dispose()
        {
        }

        private sealed class Session : ILxWebSession
        {
            public ILxWebRequest CreateWebRequest(string url, string method)
            {
                return new Request(url, method);
            }

            public void Dispose()
            {
            }
        }

        private sealed class Request : ILxWebRequest
        {
            private readonly HttpWebRequest _request;

            public Request(string url, string method)
            {
                _request = (HttpWebRequest)WebRequest.Create(url);
                _request.Method = method;
                _request.Proxy = null;
            }

            public void AddHeader(string name, string value)
            {
                _request.Headers[name] = value;
            }

            public ILxHttpHeaders Headers
            {
                get { return new HttpHeaders(_request.Headers); }
            }

            public ILxWebResult Execute()
            {
                try
                {
                    return new Result((HttpWebResponse)_request.GetResponse());
                }
                catch (WebException ex)
                {
                    var response = ex.Response as HttpWebResponse;
                    if (response == null)
                    {
                        throw;
                    }
                    return new Result(response);
                }
            }

            public void Dispose()
            {
            }
        }

        private sealed class Result : ILxWebResult
        {
            private readonly HttpWebResponse _response;

            public Result(HttpWebResponse response)
            {
                _response = response;
                var data = new MemoryStream();
                using (Stream stream = response.GetResponseStream())
                {
                    stream.CopyTo(data);
                }
                data.Position = 0;
                DataStream = data;
            }

            public HttpStatusCode ResultCode
            {
                get { return _response.StatusCode; }
            }

            public Stream DataStream { get; private set; }

            public ILxHttpHeaders Headers
            {
                get { return new HttpHeaders(_response.Headers); }
            }

            public void Dispose()
            {
                DataStream.Dispose();
                _response.Close();
            }
        }

        private sealed class HttpHeaders : ILxHttpHeaders
        {
            private readonly WebHeaderCollection _headers;

            public HttpHeaders(WebHeaderCollection headers)
            {
                _headers = headers;
            }

            public string this[string name]
            {
                get { return _headers[name]; }
                set { _headers[name] = value; }
            }
        }
    }
}
