/*
 * Pushes an object as a JSON POST to each stored subscription whose filters contain a given filter
 * name. InformSubscriptions reads all subscriptions from SubscriptionData and, for each match,
 * calls MakeRequest, which builds the request, lets the static PreSendAction adjust it, writes the
 * body with the shared serializer and reads the whole response. A failing subscriber is logged and
 * makes the result false, but the loop goes on to the rest.
 */
using Valvavel.Core.Diagnostics.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Lannetra.LxInformationService.Resources.WebHooks
{
    using Lannetra.LxInformationService.Resources.Data;
    using Lannetra.LxInformationService.Resources.Representation;
    public class WebHookHelper
    {
        private readonly static Logger ValvavelLogger = LogManager.GetCurrentClassLogger();
        private JsonSerializer _serializer;

        /// <summary>
        /// Static, so one hook applies to requests from every instance; it runs after method,
        /// headers, proxy and timeout are set and before the body is written.
        /// </summary>
        public static Action<HttpWebRequest> PreSendAction { get; set; }

        public WebHookHelper()
        {
            // Dates are written as JavaScript Date constructor calls and null members are left out
            // of the payload.
            _serializer = new JsonSerializer();
            _serializer.Converters.Add(new JavaScriptDateTimeConverter());
            _serializer.NullValueHandling = NullValueHandling.Ignore;
        }

        /// <summary>
        /// Returns true when every matching request succeeded, which includes the case of no
        /// subscriptions or no match at all. A null filters list throws inside the try and counts
        /// as a failure.
        /// </summary>
        public bool InformSubscriptions(string filter, object objectToSend)
        {
            // Der Rückgabewert ist true wenn ALLE Subscription erfolgreich waren.
            bool success = true;

            // Laufzähler wie viele Subscriber benachrichtigt wurden.
            int successcount = 0;

            List<SubscriptionRepresentation> subscriptions = SubscriptionData.Instance.GetAll();
            ValvavelLogger.Debug("WebHook will send update to '" + subscriptions.Count + "' subscribers.");
            foreach (var subscription in subscriptions)
            {
                try
                {
                    if (subscription.filters.Contains(filter))
                    {
                        MakeRequest(subscription.url, objectToSend);
                        ValvavelLogger.Debug("WebHook update sucessfull for: " + subscription.description);
                        successcount++;
                    }
                    else
                    {
                        ValvavelLogger.Debug("WebHook ignored due to filter setting: " + subscription.description);
                    }

                }
                catch (Exception e)
                {
                    // Der Gesamterfolg wird gemindert, versuche aber die anderen subscriptions nicht abzuwürgen
                    success = false;
                    // Das Logging erfolgt lokal damit man bei einer einzelnen subscription einen Fehler reinreichen kann
                    ValvavelLogger.Warn(e, "Failed to inform by WebHook to:" + subscription.description);
                }

            }

            ValvavelLogger.Debug("WebHook send update sucessfull to '" + successcount + "' subscribers.");
            return success;
        }

        private void MakeRequest(string url, object o)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);

                // Requests go through a proxy host on port 80, except those to local addresses.
                WebProxy myProxy = new WebProxy("myproxy", 80);
                myProxy.BypassProxyOnLocal = true;

                request.Method = "POST";
                request.ContentType = "application/json";
                request.Proxy = myProxy;
                request.Timeout = 15000;
                ((HttpWebRequest) request).Accept = "application/json";

                if (PreSendAction != null)
                {
                    PreSendAction((HttpWebRequest) request);
                }

                var stream = request.GetRequestStream();
                // Disposing the writer flushes the buffered JSON, so the whole body is sent before
                // the response is requested.
                using (var jsonwriter = new JsonTextWriter(new StreamWriter(stream)))
                {
                    _serializer.Serialize(jsonwriter, o);
                }

                stream.Close();

                int linecount = 0;
                // GetResponse throws a WebException for error status codes, which the catch below
                // rethrows to mark this subscriber as failed; the body is read only to count its
                // lines for the console message.
                using (var content = request.GetResponse().GetResponseStream())
                {
                    using (var responseReader = new StreamReader(content))
                    {
                        while (responseReader.ReadLine() != null)
                        {
                            linecount++;
                        }
                    }
                }
                Console.WriteLine("Suceess inform by webhook url={0} linecount={1}", url, linecount);
            }
            catch (Exception e)
            {
                Console.WriteLine("Fail send webhook url={0}", url);
                Console.WriteLine(e.Message);
                throw;
            }
        }
    }
}
