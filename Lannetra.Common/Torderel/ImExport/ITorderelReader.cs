namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// Turns one line of a Torderel file into its record.
    /// </summary>
    public interface ITorderelReader
    {
        TorderelHeader ReadNextHeader(string line);
        TorderelBookingRecord ReadNextBooking(string line);
        TorderelPersonalAccountRecord ReadNextAccount(string line);
        TorderelImpersonalAccountRecord ReadNextImpersonalAccount(string line);
    }
}
