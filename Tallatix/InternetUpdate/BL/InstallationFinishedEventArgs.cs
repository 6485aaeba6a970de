/*
 * Carries the outcome of one installation to event handlers: the success and cancel flags, two
 * error texts and the item concerned. RestartRequired is not set by the constructor, so it stays
 * false until a caller assigns it.
 */
using System;

namespace Tallatix.InternetUpdate.BL
{
    public class InstallationFinishedEventArgs : EventArgs
    {
        public bool Succeeded { get; set; }
        public IDownloadItem Item { get; set; }
        public bool RestartRequired { get; set; }
        public bool Canceled { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorMessageDetail { get; set; }

        public InstallationFinishedEventArgs(bool succeeded, bool canceled, string errorMessage, string errorMessageDetail, IDownloadItem item)
        {
            Succeeded = succeeded;
            Canceled = canceled;
            ErrorMessage = errorMessage;
            ErrorMessageDetail = errorMessageDetail;
            Item = item;
        }

    }
}
