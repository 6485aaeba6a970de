// Own code: the progress of an installation of the installation service, written from its callers (127).
using System;

namespace Valvavel.InstallationService.Common
{
    public class InstallationProgressEventArgs : EventArgs
    {
        public IUpdate Update { get; set; }

        public ulong CurrentTicks { get; set; }

        public ulong TotalTicks { get; set; }

        public string Action { get; set; }
    }
}
