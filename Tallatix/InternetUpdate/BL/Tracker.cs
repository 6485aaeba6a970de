/*
 * Reports download events to a tracking server and, separately, shows the warning box for a
 * missing internet connection. Tracking happens only for cloud sources and runs on the thread
 * pool, so callers such as RetryPolicy never wait on it or see its errors.
 */
using System;
using System.Net;
using System.Threading;
using Valvavel.Core.Diagnostics.Logging;

namespace Tallatix.InternetUpdate.BL
{
    public class Tracker
    {
        private string _host = "http://tracking.example";
        private string _fileUrl;
        private ServerSource _source;
        /// <summary>
        /// Read from the registry on every request; an empty or whitespace value falls back to the
        /// built-in host.
        /// </summary>
        internal string TrackingHost
        {
            get
            {
                string trackingHost = PelraVio.General.RegUtil.GetRegString("HKLM/Software/Tallatix/Gemeinsame Dateien/Update Manager/TrackingHost").Trim();
                if (String.IsNullOrEmpty(trackingHost))
                {
                    return _host;
                }

                return trackingHost;
            }
        }

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public Tracker(string fileUrl, ServerSource source)
        {
            _fileUrl = fileUrl;
            _source = source;
        }

        public void ExecuteTrackingRequest(TrackingEvent trackingEvent)
        {
            if (_source == ServerSource.Cloud)
            {
                ThreadPool.QueueUserWorkItem((o) =>
                    {
                        try
                        {
                            var url = new Uri(_fileUrl);
                            var query = new System.Text.StringBuilder();
                            query.Append(TrackingHost).Append(url.AbsolutePath);
                            query.Append("?dlstid=").Append((int)trackingEvent);
                            WebRequest req = WebRequest.Create(query.ToString());
                            req.Method = "POST";
                            req.ContentLength = 0;
                            //get Web response and close response to release connection
                            req.GetResponse().Close();
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Tracking has failed for url : " + _fileUrl + " ; message : " + ex.Message);
                        }
                    });
            }
        }
    }

    public static class MessageBoxNoInternet
    {
        public static void Show()
        {
            // The message text comes from the resources and the caption from the app
            // configuration.
            string message = Properties.Resources.MessageFormNoInternet;
            string caption = Configuration.AppConfigValues.InfoServiceName;
            System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
    }
}
