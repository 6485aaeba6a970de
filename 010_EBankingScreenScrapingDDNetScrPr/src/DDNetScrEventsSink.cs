// This class contains all event subscribers called from the .NET proxy class

using System;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>
    /// Derives from MarshalByRefObject so the other domain calls back through a proxy instead of a
    /// copy.
    /// </summary>
    public sealed class DDNetScrEventsSink :
        MarshalByRefObject
    {
        /// <summary>
        /// Raw native pointer; this class does not own the native object or free it.
        /// </summary>
        unsafe private CDDNetScreenScrapingProxy* m_pNativeScrProxy;

        public unsafe DDNetScrEventsSink(CDDNetScreenScrapingProxy* pNativeScrProxy)
        {
            m_pNativeScrProxy = pNativeScrProxy;
        }
    }
}
