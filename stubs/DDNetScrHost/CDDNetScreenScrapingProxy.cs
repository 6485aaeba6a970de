// Stand-in for the native host's C++ class CDDNetScreenScrapingProxy (the host's side of the screen-scraping proxy; the
// native host is not in the sources). The managed proxy (010) only keeps a pointer to it and calls its two event methods;
// here it holds a handle to the host's managed callbacks.
using System;
using System.Runtime.InteropServices;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>What the native host does on the proxy's events.</summary>
    public interface IDDNetScrHost
    {
        void ActionStarted(string segmentType);

        /// <summary>The TAN for the challenge, or null/empty if the user gives none.</summary>
        string QueryForTan(string contact, string challengeResponseData, string twoStepProcedureData, string segment);
    }

    public struct CDDNetScreenScrapingProxy
    {
        private IntPtr host;

        public CDDNetScreenScrapingProxy(IDDNetScrHost host)
        {
            this.host = GCHandle.ToIntPtr(GCHandle.Alloc(host));
        }

        private IDDNetScrHost Host
        {
            get { return (IDDNetScrHost)GCHandle.FromIntPtr(host).Target; }
        }

        public void raise_ActionStarted(string segmentType)
        {
            Host.ActionStarted(segmentType);
        }

        public string raise_QueryForTan(string contact, string challengeResponseData, string twoStepProcedureData, string segment)
        {
            return Host.QueryForTan(contact, challengeResponseData, twoStepProcedureData, segment);
        }

        /// <summary>Releases the handle to the host's callbacks (the native object's destructor).</summary>
        public void Release()
        {
            GCHandle.FromIntPtr(host).Free();
            host = IntPtr.Zero;
        }
    }
}
