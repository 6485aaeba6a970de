using System;

namespace VELSAFEN.Net
{
    /// <summary>Traces to the ticket of the running banking session (if any).</summary>
    public static class BACMonitor
    {
        public static void Trace(BACMonitorTraceLevel level, string text, Exception error)
        {
            if (BACBanking.Ticket != null)
                BACBanking.Ticket.Trace(level, text, error);
        }
    }
}
