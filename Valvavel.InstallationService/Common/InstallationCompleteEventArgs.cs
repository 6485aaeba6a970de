// Own code: the end of an installation of the installation service, written from its callers (127).
using System;

namespace Valvavel.InstallationService.Common
{
    public class InstallationCompleteEventArgs : EventArgs
    {
        public IUpdate Update { get; set; }

        public ActionResult Result { get; set; }

        public Exception Error { get; set; }
    }
}
