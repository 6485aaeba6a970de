using Lannetra.Common.Torderel.ImExport.Interop;

namespace Lannetra.Common.Torderel.ImExport
{
    /// <summary>
    ///     This is the base class for all the desired Torderel writers
    /// </summary>
    public abstract class TorderelWriterBase : ITorderelWriter
    {
        #region Implementation of ITorderelWriter

        /// <summary>
        ///     Writes the passed in Torderel header to the Torderel print stream
        /// </summary>
        /// <param name="header">The header to write</param>
        public abstract void WriteHeader(ITorderelHeader header);

        /// <summary>
        ///     Updated the current header on the printstream
        /// </summary>
        /// <param name="header">The header to update</param>
        /// <param name="filePath">The filepath to where to write the header</param>
        public abstract void UpdateHeader(ITorderelHeader header, string filePath);

        /// <summary>
        ///     Writes the passed in Torderel booking to the torderel print stream
        /// </summary>
        /// <param name="bookingRecord">The booking record</param>
        public abstract void WriteBooking(ITorderelBookingRecord bookingRecord);

        /// <summary>
        ///     Writes the passed in Torderel analytical (personal) account to the Torderel print stream
        /// </summary>
        /// <param name="accountRecord">The account record</param>
        public abstract void WriteAccount(ITorderelPersonalAccountRecord accountRecord);

        /// <summary>
        ///     Writes the passed in Torderel non analytical (impersonal) account to the Torderel print stream
        /// </summary>
        /// <param name="impersonalAccount">The non analytical account record</param>
        public abstract void WriteImpersonalAccount(ITorderelImpersonalAccountRecord impersonalAccount);

        #endregion

    }
}
