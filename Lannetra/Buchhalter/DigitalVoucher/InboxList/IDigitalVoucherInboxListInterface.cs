using System.Runtime.InteropServices;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    /// <summary>
    /// Methods of the inbox list controls that the native host calls.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDigitalVoucherInboxListInterface
    {
        void SetPath(string pathName);
        void DeleteVoucher(string fileName);
        int GetVoucherCount();
        int GetVoucherSelect();
        int SelectedIndex { get; set; }
        string GetVoucherSelected(bool withPath);
        void SelectVoucherNext();
        void SelectVoucherPrevious();
        void SetEnable(bool state);
        void DisposeControl();
        void RefreshInbox();
    }

    /// <summary>
    /// Events the native host receives; the method names are those of the controls' events.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDigitalVoucherInboxListEvents
    {
        [DispId(1)]
        void SelectedEvent();

        [DispId(2)]
        void CollapseEvent(int offset);

        [DispId(3)]
        void ExpandEvent(int offset);

        [DispId(4)]
        void DeleteVoucherEvent(string fileName);
    }
}
