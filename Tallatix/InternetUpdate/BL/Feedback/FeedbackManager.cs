using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Linq;
using PelraVio.General;
using Valvavel.Core.Diagnostics.Logging;

namespace Tallatix.InternetUpdate.BL.Feedback
{
    public enum ActionResult
    {
        Succeeded,
        Failed
    }

    public enum Operation
    {
        Download,
        Invoke,
        ClientServerConnection
    }

    /// <summary>
    /// One report of the update manager about an operation and how it ended.
    /// </summary>
    public class LisaFeedback
    {
        public ActionResult Result { get; set; }

        public Operation Operation { get; set; }

        public string Method { get; set; }

        public string ErrorType { get; set; }

        public string ErrorDescription { get; set; }
    }

    /// <summary>
    /// Collects feedback and the log files that go with it and sends them to the maker's feedback
    /// server, if the user allowed it. Both the consent and the server's address are registry values
    /// beside the update manager's tracking host.
    /// </summary>
    public class FeedbackManager
    {
        private const string RegBase = "HKLM/Software/Tallatix/Gemeinsame Dateien/Update Manager/";
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly List<LisaFeedback> _feedbacks = new List<LisaFeedback>();
        private readonly List<string> _files = new List<string>();

        public bool IsFeedBackAllowedToSend
        {
            get { return RegUtil.GetRegString(RegBase + "SendFeedback") == "1" && !string.IsNullOrEmpty(FeedbackUrl); }
        }

        private static string FeedbackUrl
        {
            get { return RegUtil.GetRegString(RegBase + "FeedbackUrl"); }
        }

        public void CreateFeedback(LisaFeedback feedback)
        {
            _feedbacks.Add(feedback);
        }

        public void CreateFeedback(Valvavel.InstallationService.Common.InstallationCompleteEventArgs e)
        {
            bool succeeded = e.Result == Valvavel.InstallationService.Common.ActionResult.Succeeded
                || e.Result == Valvavel.InstallationService.Common.ActionResult.RestartRequired;
            CreateFeedback(new LisaFeedback
            {
                Result = succeeded ? ActionResult.Succeeded : ActionResult.Failed,
                Operation = Operation.Invoke,
                Method = "InstallUpdate",
                ErrorType = succeeded ? string.Empty : e.Result.ToString(),
                ErrorDescription = string.Format("Update = {0}{1}", e.Update, e.Error != null ? ", " + e.Error.Message : string.Empty)
            });
        }

        public void AddFilesToUpload(IEnumerable<string> files)
        {
            if (files != null)
            {
                _files.AddRange(files);
            }
        }

        /// <summary>
        /// Posts one feedback document (type <see cref="tFeedbackType.LisaFeedback"/>) holding every report and
        /// the files that still exist.
        /// </summary>
        public void SendFeedback()
        {
            var document = new XElement("Feedback", new XAttribute("Type", tFeedbackType.LisaFeedback));
            foreach (LisaFeedback feedback in _feedbacks)
            {
                document.Add(new XElement("Entry",
                    new XElement("Result", feedback.Result),
                    new XElement("Operation", feedback.Operation),
                    new XElement("Method", feedback.Method),
                    new XElement("ErrorType", feedback.ErrorType),
                    new XElement("ErrorDescription", feedback.ErrorDescription)));
            }
            foreach (string file in _files)
            {
                if (File.Exists(file))
                {
                    document.Add(new XElement("File", new XAttribute("Name", Path.GetFileName(file)), Convert.ToBase64String(File.ReadAllBytes(file))));
                }
            }

            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                client.UploadString(FeedbackUrl, document.ToString());
            }
            Logger.Info("Feedback sent: {0} entries, {1} files", _feedbacks.Count, _files.Count);
            _feedbacks.Clear();
            _files.Clear();
        }
    }
}
