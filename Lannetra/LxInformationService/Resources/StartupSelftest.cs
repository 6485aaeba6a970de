/*
 * Runs a startup self-test of the service's own endpoints: for each of four paths it makes an
 * authenticated request to the local base address, then reports failure or success through
 * callbacks. A per-process random password and the static SelfTestInProgress flag let the user
 * validator accept the self-test user only while a request is in flight. A certificate callback
 * accepts the local certificate during that same window. PerformCheck runs the test on a
 * background task, and Cancel stops it before the next path.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Runtime.Remoting;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.LxInformationService.Resources
{
    public class StartupSelftest
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The static constructor always replaces this initializer, so Password is a new GUID
        /// string in each process.
        /// </summary>
        private static string _passWord = "password";

        public static string Password => _passWord;
        /// <summary>
        /// Static and shared with the user validator; it is true only between being set before a
        /// request and being cleared in finally.
        /// </summary>
        public static bool SelfTestInProgress { get; private set; }= false;

        private readonly string[] urlEnding = { "/companies", "/subscriptions", "/version_info", "/state" };
        private string _userName="selftestuser";
        private CancellationTokenSource _cancelTokenSource = new CancellationTokenSource();
        private CancellationToken _cancelToken;
        private int _port;
        private Task _checkTask;
        private string _httpLocalhost;


        public StartupSelftest(int port,string httpLocalhost)
        {
            this._port = port;
            this._cancelToken = _cancelTokenSource.Token;
            this._httpLocalhost = httpLocalhost;
            // Adds a handler to the process-wide certificate check: certificates without policy
            // errors pass, and others pass only for a self-test request to the local base address.
            // Each instance adds another handler.
            ServicePointManager.ServerCertificateValidationCallback +=
                (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None || IsSelftestRequest(sender);
        }

        static StartupSelftest()
        {
            _passWord = Guid.NewGuid().ToString();
        }

        private bool IsSelftestRequest(object sender)
        {
            var request = sender as HttpWebRequest;
            return SelfTestInProgress && request != null && !string.IsNullOrEmpty(_httpLocalhost) &&
                   request.RequestUri.AbsoluteUri.StartsWith(_httpLocalhost, StringComparison.OrdinalIgnoreCase);
        }

        public void PerformCheck(Action failedAction, Action sucessAction)
        {
            // The task is stored but not awaited, so the callbacks run on a thread-pool thread.
            _checkTask = Task.Factory.StartNew(() => { PerformCheckSync(failedAction, sucessAction); });
        }

        /// <summary>
        /// failedAction must not be null, while sucessAction may be.
        /// </summary>
        public void PerformCheckSync(Action failedAction, Action sucessAction)
        {
            ValvavelLogger.Debug("Selftest starting...");
            if (!Check(_port,_httpLocalhost))
            {
                ValvavelLogger.Error("Selftest failed");
                failedAction.Invoke();
            }
            else
            {
                sucessAction?.Invoke();
            }
        }


        public void Cancel()
        {
            _cancelTokenSource.Cancel();
        }

        private bool Check(int port,string baseAddress)
        {
            bool bOk = true;
            foreach (string suffix in urlEnding)
            {
                // Checked once per path, so a cancel takes effect before the next request, and
                // paths already tested keep their result.
                if (_cancelToken.IsCancellationRequested)
                    break;
                string url = baseAddress+port+suffix;
                try
                {
                    ValvavelLogger.Debug(string.Format("Test url={0}", url));
                    SelfTestInProgress = true;
                    var testResult = MakeRequest(url);
                    ValvavelLogger.Debug(string.Format("Test ok url={0}, l={1}" , url, testResult.Length));
                }
                catch (Exception ex)
                {
                    ValvavelLogger.Error(ex, string.Format("Test fail url={0} error={1}", url, ex.Message));
                    // One failure marks the whole test as failed, but the remaining paths are
                    // still tried.
                    bOk = false;
                }
                finally
                {
                    SelfTestInProgress = false;
                }
            }
            return bOk;
        }

        private string MakeRequest(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                Console.WriteLine("Error Url is null");
                throw new ArgumentNullException("url");
            }
            try
            {
                WebRequest req = WebRequest.Create(url);

                WebProxy proxy = new WebProxy("myproxy", 80);
                proxy.BypassProxyOnLocal = true;
                req.Proxy = proxy;

                // Each request waits at most 15 seconds for a response.
                req.Timeout = 15000;         // Milliseconds
                req.Credentials = new NetworkCredential(this._userName,_passWord);

                System.Text.StringBuilder sb = new StringBuilder();
                int countLines = 0;
                using(Stream respGetStream = req.GetResponse().GetResponseStream())
                {
                    using(StreamReader respStreamReader = new StreamReader(respGetStream))
                    {
                        string strLine = "";
                        // Lines are re-joined with AppendLine, so the returned text ends with a
                        // newline and uses the platform line ending.
                        while ((strLine = respStreamReader.ReadLine()) != null)
                        {
                            countLines++;
                            sb.AppendLine(strLine);
                        }
                    }
                }
                ValvavelLogger.Debug(string.Format("Suceess MakeRequest url={0} linecount={1}",url,countLines));
                return sb.ToString();
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, string.Format("Fail MakeRequest url={0} {1}",url,ex.Message));
                // Rethrown after logging so that Check records the path as failed.
                throw;
            }
        }

    }
}
