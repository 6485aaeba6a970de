// Own code: the progress of a download of the installation service, written from its callers (127).
using System;

namespace Valvavel.InstallationService.Common
{
    public class DownloadProgressEventArgs : EventArgs
    {
        public Guid Id { get; set; }

        public long DownloadedBytes { get; set; }

        public long TotalBytes { get; set; }
    }
}
