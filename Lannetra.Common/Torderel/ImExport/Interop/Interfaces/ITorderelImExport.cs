using System.Runtime.InteropServices;

namespace Lannetra.Common.Torderel.ImExport.Interop.Interfaces
{
    /// <summary>
    /// Reads a Torderel file for the native product.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B6F0C52-7A41-4C8E-9D2B-51E0A7C4D105")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITorderelImport
    {
        void Initialize(int format, string dataPath);
        ITorderelHeader GetHeader();
        ITorderelPersonalAccountRecord GetAccount();
        int CountAccounts();
        ITorderelImpersonalAccountRecord GetImpersonalAccount();
        int CountImpersonalAccounts();
        ITorderelBookingRecord GetBooking();
        int CountBookings();
        bool IsFestschreibung();
    }

    /// <summary>
    /// Writes a Torderel file for the native product.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B6F0C52-7A41-4C8E-9D2B-51E0A7C4D106")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITorderelExport
    {
        void Initialize(int format);
        void AddHeader(ITorderelHeader header);
        void UpdateHeader(ITorderelHeader header, string filePath);
        void AddAccount(ITorderelPersonalAccountRecord accountRecord);
        void AddImpersonalAccount(ITorderelImpersonalAccountRecord impersonalAccountRecord);
        void AddBooking(ITorderelBookingRecord bookingRecord);
        void Save(string dataPath);
        string GenerateFilename(int category);
    }
}
