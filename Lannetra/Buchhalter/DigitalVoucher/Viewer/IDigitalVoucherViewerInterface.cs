using System;
using System.Runtime.InteropServices;

namespace Lannetra.Buchhalter.DigitalVoucher.Viewer
{
    /// <summary>
    /// Methods of the voucher viewer that the native host calls.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDigitalVoucherViewerInterface
    {
        /// <summary>Shows a voucher file, or several separated by '|'; empty shows the empty message.</summary>
        void ShowVoucher(String fileName);
        void ResetViewer();
        void DisposeControl();
        void SetEmptyMessage(String message);
    }
}
