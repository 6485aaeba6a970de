/*
 * Base for format readers: each abstract method turns one text line into a header, booking,
 * personal account or impersonal account record.
 */
namespace Lannetra.Common.Torderel.ImExport
{
    public abstract class TorderelReaderBase : ITorderelReader
    {
        public abstract TorderelHeader ReadNextHeader(string line);
        public abstract TorderelBookingRecord ReadNextBooking(string line);
        public abstract TorderelPersonalAccountRecord ReadNextAccount(string line);
        public abstract TorderelImpersonalAccountRecord ReadNextImpersonalAccount(string line);
    }
}
