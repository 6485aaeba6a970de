/*
 * Tracks whether the server can be reached in the shared OnlineState. A value of 1 means online;
 * CheckNow sets -1, -2 or -3 according to which probe failed, and ServerOutOfMemory sets -4 and
 * opens a 30-second back-off. Check throttles the work: it probes when the state is 1 and the last
 * check is over 15 seconds old, and forces a probe once CheckNow hasn't run for over a minute.
 * CheckNow calls the service directly first and, if that fails, narrows the cause with the WinINet
 * connection functions. BlockUntilOnline polls Check until online or quitting.
 */
namespace Galralia.Internal
{
    using System;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Web.Services.Protocols;

    class OnlineChecker
    {
        /* -------------------------------------------------------------------- */
        public static int OnlineState = 1;

        /// <summary>
        /// _lastCheck drives Check's 15-second interval. _serverOutOfMemoryTime starts a day in the
        /// past, so IsServerOutOfMemory is false at startup.
        /// </summary>
        static DateTime _lastCheck = DateTime.MinValue;
        static DateTime _serverOutOfMemoryTime = DateTime.Now - TimeSpan.FromDays(1);

        /// <summary>
        /// Counts nested Check calls under the lock. A C# lock can be re-entered by the same
        /// thread, so this count makes only the outermost call probe.
        /// </summary>
        static int _recurseCnt = 0;
        /* -------------------------------------------------------------------- */
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        [DllImport("wininet.dll")]
        private static extern bool InternetCheckConnection(string lpszUrl, int dwFlags, int dwReserved);

        static bool IsConnectedToInternet()
        {
            Trace.WriteLine("IsConnectedToInternet begin");
            int Desc;
            // Asks WinINet whether any connection exists; the returned description flags are not
            // examined.
            bool ret = InternetGetConnectedState(out Desc, 0);
            Trace.WriteLine("IsConnectedToInternet end");
            return ret;
        }

        /* -------------------------------------------------------------------- */
        public static void CheckForce()
        {
            // Probes regardless of state or timing, then restarts the 15-second interval.
            lock (typeof(OnlineChecker)) {
                CheckNow();
                _lastCheck = DateTime.Now;
            }
        }

        /* -------------------------------------------------------------------- */
        static DateTime _lastCheckNow = DateTime.Now;

        /* -------------------------------------------------------------------- */
        public static bool IsServerOutOfMemory()
        {
            return _serverOutOfMemoryTime > DateTime.Now;
        }

        /* -------------------------------------------------------------------- */
        public static bool CheckServerOutOfMemory(Exception e)
        {
            bool oom = false;

            SoapException se = e as SoapException;
            // True for a SOAP Server fault whose message carries the server's OutOfMemoryException
            // text, or for any exception whose message contains "Server Application Unavailable".
            // A WebException that isn't a timeout is only logged and does not set the flag.
            if (se != null && se.Code.Name == "Server" && se.Message.IndexOf("--> Exception of type System.OutOfMemoryException was thrown.") != -1) {
                Trace.WriteLine("OOM: Server Out of Memory");
                oom = true;
            }

            if (e.Message.IndexOf("Server Application Unavailable") != -1) {
                Trace.WriteLine("OOM: Server Application Unavailable");
                oom = true;
            }

            WebException we = e as WebException;
            if (we != null) {
                HttpWebResponse hwr = we.Response as HttpWebResponse;
                if (we != null && we.Status != WebExceptionStatus.Timeout) {
                    if (hwr != null)
                        Trace.WriteLine("OOM: Webresponse HttpStatusCode = " + hwr.StatusCode + " " + hwr.StatusDescription);
                    else
                        Trace.WriteLine("OOM: WebException " + e.Message);
                }
            }

            if (oom)
                ServerOutOfMemory();

            return oom;
        }

        /* -------------------------------------------------------------------- */
        public static void ServerOutOfMemory()
        {
            // For the next 30 seconds IsServerOutOfMemory is true, so Check and CheckNow return at
            // once and IsOnline is false. With OnlineState at -4 the 15-second probe stays off,
            // and recovery comes through Check's one-minute forced probe.
            _serverOutOfMemoryTime = DateTime.Now + TimeSpan.FromSeconds(30);
            _lastCheck = _serverOutOfMemoryTime;
            OnlineState = -4;
            IsServerOutOfMemory();
        }

        /* -------------------------------------------------------------------- */
        public static void Check()
        {
            if (IsServerOutOfMemory())
                return;

            lock (typeof(OnlineChecker)) {
                // Probes only when the state is 1 and more than 15 s have passed. For example, a
                // last check 20 s ago triggers CheckNow, while 10 s ago does not; a failed state
                // is not re-probed here.
                if (++_recurseCnt == 1) {
                    TimeSpan ts = DateTime.Now - _lastCheck;
                    if (OnlineState == 1 && ts.TotalSeconds > 15) {
                        CheckNow();
                        _lastCheck = DateTime.Now;
                    }
                }

                --_recurseCnt;
            }

            // Within Check, this is the only path that re-probes a failed state: once CheckNow
            // hasn't run for over a minute, CheckForce runs it.
            if ((DateTime.Now - _lastCheckNow).TotalMinutes > 1) {
                Trace.WriteLine("Force onlinecheck");
                CheckForce();
                if ((DateTime.Now - _lastCheckNow).TotalMinutes > 1)
                    CheckNow();
            }
        }

        public static bool IsOnline()
        {
            // Being online needs both state 1 and no active out-of-memory window.
            return (!IsServerOutOfMemory() && OnlineState == 1);
        }

        /* -------------------------------------------------------------------- */
        static int exc = 0;

        /* -------------------------------------------------------------------- */
        static void CheckNow()
        {
            // Stamped before anything else, so a call cut short by the out-of-memory window still
            // counts for Check's one-minute rule.
            _lastCheckNow = DateTime.Now;
            if (IsServerOutOfMemory())
                return;

            try {
                string url = Urls.Tallatix;
                int oldOnlineState = OnlineState;

                try {
                    Trace.WriteLine("Sync.GetServiceStatusDirect 0");

                    // A successful direct service call means online. The connection checks below
                    // run only after it fails, to tell the causes apart.
                    string s = TallatixSvc.GetServiceStatus();
                    OnlineState = 1;
                }
                catch (Exception e) {
                    // Only the first five failures are written to the trace.
                    if (exc++ < 5) Trace.WriteLine(e);

                    // An out-of-memory reply returns here with OnlineState already set to -4 by
                    // ServerOutOfMemory.
                    if (CheckServerOutOfMemory(e))
                        return;

                    // -1 means no connection at all, -2 that a connection exists but the service
                    // URL can't be reached, and -3 that the URL is reachable but a second service
                    // call still fails.
                    if (!IsConnectedToInternet()) {
                        OnlineState = -1;
                    }
                    else {
                        if (!InternetCheckConnection(url, 1, 0)) {
                            OnlineState = -2;
                        }
                        else {
                            try {
                                string s = TallatixSvc.GetServiceStatus();
                                OnlineState = 1;
                            }
                            catch (Exception e2) {
                                if (CheckServerOutOfMemory(e2))
                                    return;

                                Trace.WriteLine(e2);
                                OnlineState = -3;
                            }
                        }
                    }
                }
            }
            catch (Exception e3) {
                // Anything thrown outside the inner handlers is logged, and OnlineState keeps
                // whatever value it had reached.
                Error.Log(e3);
            }
        }

        /* -------------------------------------------------------------------- */
        public static void BlockUntilOnline()
        {
            // Rechecks every 500 ms. It returns while still offline only when Status.Quitting is
            // set, so callers must test Quitting afterwards.
            while (!Status.Quitting) {
                Check();
                if (IsOnline())
                    return;

                System.Threading.Thread.Sleep(500);
            }
        }
    }
}
