/*
 * Declares the callback shapes passed between the module, the event sink and the dialog data
 * provider: a segment-type notice, a four-string TAN query returning the TAN, and a TAN-used flag.
 */
using System;
using System.Runtime.InteropServices;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    public delegate void ActionStartedEvent(String sSegmentType);

    interface IDDNetScrEvents
    {
        event ActionStartedEvent ActionStarted;

        void FireActionStarted(String sSegmentType);

        event QueryForTanEvent QueryForTan;

        String FireQueryForTan(String sBacContact, String sBacChallengeResponseData, String sBacTwoStepProcedureData, String sBacSegment);
    }

    public delegate String QueryForTanEvent(String sBacContact, String sBacChallengeResponseData, String sBacTwoStepProcedureData, String sBacSegment);
    /// <summary>
    /// U1 marshals the bool as a single byte when the delegate is called from native code.
    /// </summary>
    public delegate void IsTanUsedEvent([MarshalAs(UnmanagedType.U1)] bool bIsUsed);
}
