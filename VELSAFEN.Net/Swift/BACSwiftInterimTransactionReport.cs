namespace VELSAFEN.Net.Swift
{
    /// <summary>An interim transaction report (MT942): bookings of the day not yet in a statement.</summary>
    public class BACSwiftInterimTransactionReport
    {
    }
}
