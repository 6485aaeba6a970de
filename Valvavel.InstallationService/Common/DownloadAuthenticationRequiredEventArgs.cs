// Own code: a download that needs proxy credentials of the installation service, written from its callers (127).
using System;
using System.Net;

namespace Valvavel.InstallationService.Common
{
    public class DownloadAuthenticationRequiredEventArgs : EventArgs
    {
        public Guid Id { get; set; }

        public Uri Url { get; set; }

        public NetworkCredential ProxyCredentials { get; set; }
    }
}
