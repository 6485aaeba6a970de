using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lannetra.Components.AVVApprovement
{
    /// <summary>
    /// The data-processing agreement (AVV) published at one address: asks the user once to approve
    /// it in the ApprovalDialog and remembers the answer for that address.
    /// </summary>
    public class AVVApprovement
    {
        public AVVApprovement(string url)
        {
            Uri = new Uri(url);
            ApprovementPersistence = new AVVApprovementPersistence(Uri);
            PersistedAvvInfo = ApprovementPersistence.GetApprovementValue();
        }

        /// <summary>
        /// Id under which an approval of the agreement is stored.
        /// </summary>
        public static string AvvId
        {
            get { return "AVV"; }
        }

        public Uri Uri { get; private set; }

        public string DownloadedHtmlText { get; private set; }

        public AVVApprovementPersistence ApprovementPersistence { get; private set; }

        public PersistedAvvInfo PersistedAvvInfo { get; set; }

        /// <summary>
        /// The title of the downloaded agreement page, or empty.
        /// </summary>
        public string GetDialogTitle()
        {
            Match title = Regex.Match(DownloadedHtmlText ?? string.Empty, @"<title>\s*(?<t>.*?)\s*</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return WebUtility.HtmlDecode(title.Groups["t"].Value);
        }

        public bool CheckApproval()
        {
            return PersistedAvvInfo != null && PersistedAvvInfo.AvvId == AvvId;
        }

        /// <summary>
        /// True if the agreement was approved before; otherwise downloads it, shows it and returns
        /// whether the user approved it now.
        /// </summary>
        public bool RequestApproval()
        {
            if (CheckApproval())
            {
                return true;
            }

            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                DownloadedHtmlText = client.DownloadString(Uri);
            }

            using (var dialog = new ApprovalDialog(this))
            {
                dialog.ShowDialog();
            }

            return CheckApproval();
        }
    }
}
