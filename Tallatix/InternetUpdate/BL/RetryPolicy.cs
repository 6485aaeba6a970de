/*
 * Runs a web operation repeatedly while it fails with a server-side error, sleeping between
 * attempts with delays read from an LDC file's header, and reports each retry to a Tracker.
 */
using Tallatix.Components.LxWebAccess;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace Tallatix.InternetUpdate.BL
{
    public class RetryPolicy
    {
        private const string DefaultDelayMS = "1000;1000";

        /// <summary>
        /// Makes one attempt plus one retry per delay entry: with the default "1000;1000" that is
        /// up to three calls, sleeping 1000 ms before the second and the third. Only an OK result
        /// is returned; a non-retriable status, or a retriable one after the delays are used up,
        /// throws with the translated status text.
        /// </summary>
        public static ILxWebResult Execute(Func<ILxWebResult> retriableOperation, IList<int> delayMilliSeconds, Tracker tracker)
        {
            int retry = 0;
            int maxRetries = delayMilliSeconds.Count;
            while (retry <= maxRetries)
            {
                var result = retriableOperation.Invoke();
                HttpStatusCode statusCode = result.ResultCode;

                if (statusCode != HttpStatusCode.OK)
                {
                    if (IsRetriableError(statusCode) && retry < maxRetries)
                    {
                        tracker.ExecuteTrackingRequest(TrackingEvent.Retry);
                        Thread.Sleep(delayMilliSeconds[retry]);
                        retry++;
                    }
                    else
                    {
                        throw new Exception(LisaWebRequest.TranslateHttpStatusCode(statusCode));
                    }
                }
                else
                {
                    return result;
                }
            }
            throw new Exception("This exception statement should never be thrown.");
        }

        /// <summary>
        /// Only 500, 502 and 503 count as transient; null does not.
        /// </summary>
        internal static bool IsRetriableError(HttpStatusCode? httpStatusCode)
        {
            if (httpStatusCode != null)
            {
                return httpStatusCode == HttpStatusCode.InternalServerError || httpStatusCode == HttpStatusCode.BadGateway || httpStatusCode == HttpStatusCode.ServiceUnavailable;
            }
            return false;
        }

        /// <summary>
        /// Reads [Header] TryDelayMS as semicolon-separated milliseconds and falls back to the
        /// default when the value is empty. Empty entries are skipped, so "500;;2000;" gives [500,
        /// 2000]; a non-numeric entry makes int.Parse throw.
        /// </summary>
        internal static IList<int> GetTryDelayMS(string ldcFilename)
        {
            string tryDelayMSIniFileValue = PelraVio.General.IniFile.GetValue(ldcFilename, "Header", "TryDelayMS");

            if (string.IsNullOrEmpty(tryDelayMSIniFileValue))
            {
                tryDelayMSIniFileValue = DefaultDelayMS;
            }
            string[] tryDelayMSArray = tryDelayMSIniFileValue.Split(';');
            IList<int> result = new List<int>();
            foreach (var item in tryDelayMSArray)
            {
                if (item != string.Empty)
                {
                    result.Add(int.Parse(item));
                }
            }
            return result;
        }
    }
}
