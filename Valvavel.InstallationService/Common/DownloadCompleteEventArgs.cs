// Own code: the end of a download of the installation service, written from its callers (127).
using System;

namespace Valvavel.InstallationService.Common
{
    public class DownloadCompleteEventArgs : EventArgs
    {
        public Guid Id { get; set; }

        public ActionResult Result { get; set; }

        public Exception Error { get; set; }
    }
}
