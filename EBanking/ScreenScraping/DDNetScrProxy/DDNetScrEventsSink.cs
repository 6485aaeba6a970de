// This class contains all event subscribers called from the .NET proxy class

using System;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>
    /// As a MarshalByRefObject it crosses AppDomains by reference, so events raised by the module
    /// in the other domain run on this instance in the creating domain.
    /// </summary>
    public sealed class DDNetScrEventsSink :
        MarshalByRefObject
    {
        /// <summary>
        /// Not owned here; the native proxy must stay valid for as long as either handler can be
        /// called.
        /// </summary>
        unsafe private CDDNetScreenScrapingProxy* m_pNativeScrProxy;

        public unsafe DDNetScrEventsSink(CDDNetScreenScrapingProxy* pNativeScrProxy)
        {
            m_pNativeScrProxy = pNativeScrProxy;
        }

        public unsafe void ActionStartedHandler(String sSegmentType)
        {
            m_pNativeScrProxy->raise_ActionStarted(sSegmentType);
        }

        public unsafe String QueryForTanHandler(String sBacContact, String sBacChallengeResponseData, String sBacTwoStepProcedureData, String sBacSegment)
        {
            // The native proxy's returned string becomes the TAN query's answer.
            return m_pNativeScrProxy->raise_QueryForTan(sBacContact, sBacChallengeResponseData, sBacTwoStepProcedureData, sBacSegment);
        }
    }
}
