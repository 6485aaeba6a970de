/*
 * Queries an online status URL and turns the first byte of its answer into a boolean.
 * GetServerStatus2 is static and opens a new synchronous LxWebAccess session on each try. It makes
 * at most two tries: most failures are logged and retried, and a failure on the last try is
 * rethrown. One specific COM error code is rethrown at once without a retry.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using Valvavel.Core.Diagnostics.Logging;
using Tallatix.Components.LxWebAccess;
using Tallatix.InternetUpdate.BL.Configuration;
using Exception = System.Exception;
using Tallatix.InternetUpdate.BL.Properties;
using Tallatix.InternetUpdate.BL.ErrorHandling;

namespace Tallatix.InternetUpdate.BL
{
    public class PIADownload
    {
        static Logger logger = LogManager.GetLogger("PIADownload");

        #region Konstruktoren und Init

        /// <summary>
        /// Default Konstruktor
        /// </summary>
        public PIADownload()
        {
        }

        #endregion

        #region Internet-Methoden

        public static bool GetServerStatus2(string statusUrl)
        {
            // A null or empty URL falls back to the default status URL from the resources.
            if (string.IsNullOrEmpty(statusUrl))
            {
                statusUrl = ResourcesEx.StatusUrl;
            }
            logger.Debug(String.Format("Enter: {0} PARAM: {1}", "GetServerStatus2 ",statusUrl));
            var maxTries = 2;

            for (var currentTry = 0; currentTry < maxTries; currentTry++)
            {
                try
                {
                    using (var lxWebAccess = new LxWebAccess())
                    using (var session = lxWebAccess.CreateSession(IntPtr.Zero, CreateSessionFlags.Synchronous))
                    using (var webRequest = session.CreateWebRequest(statusUrl, "GET"))
                    using (var webResult = webRequest.Execute())
                    {
                        // A non-OK status or a null data stream leaves the using blocks without
                        // returning. The loop then moves to the next try, and after the last try
                        // the method returns false.
                        if (webResult.ResultCode == HttpStatusCode.OK)
                        {
                            using (var stream = webResult.DataStream)
                            {
                                if (stream != null)
                                {
                                    var buffer = new byte[1];
                                    // An empty response is treated as an error; the
                                    // ApplicationException is caught below and handled like any
                                    // other failure.
                                    if (stream.Read(buffer, 0, buffer.Length) != 1)
                                        throw new ApplicationException("Keine Verbindung");
                                    switch (buffer[0])
                                    {
                                        case 48:  // '0'
                                            return false;
                                        case 49:  // '1'
                                            return true;
                                        // Any other first byte throws, so it is retried, or
                                        // rethrown on the second try.
                                        default:
                                            throw new ApplicationException(string.Format("The request to {0} results in an unexpected response of byte value {1}", statusUrl, buffer[0].ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
                catch (COMException ex)
                {
                    // This COM error code is rethrown immediately without a retry. Any other
                    // COMException is swallowed without logging, and the loop simply tries again.
                    // This catch must come before the general catch because COMException derives
                    // from Exception.
                    if (ex.ErrorCode == -2147467259)
                    {
                        //Kann nicht ins Internet (z.B. Eingabe von Proxy-Benutzerdaten notwendig)
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Fehler beim Statuscheck {0} von {1}: {2}", (currentTry + 1), maxTries, ex.Message);
                    // Only the last try rethrows; with maxTries at 2, a failure on try index 1
                    // propagates and a failure on index 0 is only logged.
                    if(currentTry == (maxTries-1)) throw;
                }
            }

            // Reached when neither try returned a result and none threw out, for example after two
            // non-OK responses.
            return false;            
        }

        #endregion

    }
}
