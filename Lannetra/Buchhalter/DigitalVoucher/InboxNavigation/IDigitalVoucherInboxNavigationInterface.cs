using System.Runtime.InteropServices;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxNavigation
{
    /// <summary>
    /// Methods of the navigation bar that the native host calls.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDigitalVoucherInboxNavigationInterface
    {
        void SetVoucherCount(int voucherCount);
        void SetVoucherSelect(int voucherSelect);
        void SetTitleText(string text);
        bool IsBookingWithVoucher();
        void SetStatusText(string text);
        void SetStatusCount(int count);
    }

    /// <summary>
    /// Events the native host receives; the method names are those of the control's events.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDigitalVoucherInboxNavigationEvents
    {
        [DispId(1)]
        void BookingChangedEvent(bool withVoucher);

        [DispId(2)]
        void OpenListEvent();
    }

    /// <summary>
    /// Whether the booking view shows the digital vouchers.
    /// </summary>
    public enum BookingState
    {
        WithVoucher,
        WithoutVoucher
    }
}
