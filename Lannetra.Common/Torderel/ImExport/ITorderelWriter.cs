using Lannetra.Common.Torderel.ImExport.Interop;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    /// Writes the header and the records of a Torderel file.
    /// </summary>
    public interface ITorderelWriter
    {
        void WriteHeader(ITorderelHeader header);
        void UpdateHeader(ITorderelHeader header, string filePath);
        void WriteBooking(ITorderelBookingRecord bookingRecord);
        void WriteAccount(ITorderelPersonalAccountRecord accountRecord);
        void WriteImpersonalAccount(ITorderelImpersonalAccountRecord impersonalAccount);
    }
}
