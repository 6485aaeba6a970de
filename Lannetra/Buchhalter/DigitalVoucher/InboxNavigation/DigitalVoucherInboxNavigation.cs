using System;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Lannetra.Buchhalter.DigitalVoucher.InboxNavigation
{
    /// <summary>
    /// Steuerelement für die Auswahl der Umschaltung zwischen dem Digitalen Belegarchiv und der Buchungsanzeige.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IDigitalVoucherInboxNavigationEvents))]
    [Guid("52844241-7AE0-4BE2-ADF1-5BB9D5B66CB3")]
    [ComVisible(true)]
    public partial class DigitalVoucherInboxNavigation : UserControl, IDigitalVoucherInboxNavigationInterface
    {
        /// <summary>
        /// Kept out of the COM type library.
        /// </summary>
        [ComVisible(false)]
        private delegate void BookingChangeEventHandler(bool withVoucher);         // Event Delegate-Funktion
        [ComVisible(false)]
        private delegate void OpenListEventHandler();

        /// <summary>
        /// Starts at 0 to match the designer caption "Digitale Belege (0)".
        /// </summary>
        int _voucherCount = 0;
        int _statusCount = 0;
        string _statusText;
        /// <summary>
        /// Must match the designer, where btnWithVoucher starts checked, or IsBookingWithVoucher
        /// disagrees with the screen before the first switch.
        /// </summary>
        BookingState _bookingState = BookingState.WithVoucher;

        /// <summary>
        /// Konstruktor (für COM notwendig).
        /// </summary>
        public DigitalVoucherInboxNavigation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Legt die Anzahl der digitalen Belege in der Anzeige fest.
        /// </summary>
        /// <param name="voucherCount">Anzahl der digitalen Belege</param>
        public void SetVoucherCount(int voucherCount)
        {
            _voucherCount = voucherCount;
            RefreshButtonWithVoucher();
        }

        /// <summary>
        /// Veraltet
        /// </summary>
        /// <param name="voucherSelect"></param>
        public void SetVoucherSelect(int voucherSelect)
        {
           
        }

        /// <summary>
        /// Legt den Stapelnamen fest
        /// </summary>
        /// <param name="text">Stapelname</param>
        public void SetTitleText(string text)
        {
            labelTitle.Text = text;
        }

        /// <summary>
        /// Gibt an, ob die Ansicht mit angezeigen digitalen Belegen ist
        /// </summary>
        /// <returns>true - mit Belegen, false - ohne Belege</returns>
        public bool IsBookingWithVoucher()
        {
            return _bookingState == BookingState.WithVoucher;
        }

        /// <summary>
        /// Legt den Namen des 5. Stapels bzw. den Namen der Statusliste fest.
        /// </summary>
        /// <param name="text">Name des Stapels</param>
        public void SetStatusText(string text)
        {
            _statusText = text;
            RefreshStatus();
        }

        /// <summary>
        /// Legt die Anzahl der digitalen Belege im 5. Stapel bzw. in der Statusliste fest.
        /// </summary>
        /// <param name="count">Anzahl der digitalen Belege</param>
        public void SetStatusCount(int count)
        {
            _statusCount = count;
            RefreshStatus();
        }

        /// <summary>
        /// Aktualisiert die Beschriftung für den 5. Stapel mit den digitalen Belegen.
        /// </summary>
        private void RefreshButtonWithVoucher()
        {
            btnWithVoucher.Text = string.Format(CultureInfo.CurrentCulture, "Digitale Belege ({0:d})", _voucherCount);
        }

        /// <summary>
        /// Aktualisiert die Beschriftung der Button in der Navigationsanzeige.
        /// </summary>
        private void RefreshStatus()
        {
            // With a count of zero or less the button shows only the status text and is disabled;
            // with 3 it reads "<text> (3)" and is enabled.
            btnOpenList.Text = _statusCount <= 0 ? _statusText : string.Format(CultureInfo.CurrentCulture, "{0} ({1:d})", _statusText, _statusCount);
            btnOpenList.Enabled = _statusCount > 0;
        }

        private event BookingChangeEventHandler BookingChangedEvent;            // Event Declaration for Button click
        private void OnBookingChangedEvent()
        {
            // Without subscribers the event is null, and invoking it would throw.
            if (BookingChangedEvent != null)
                BookingChangedEvent(_bookingState == BookingState.WithVoucher);
        }

        private event OpenListEventHandler OpenListEvent;            // Event Declaration for Button click
        private void OnOpenList()
        {
            if (OpenListEvent != null)
                OpenListEvent();
        }

        /// <summary>
        /// CheckedChanged fires on both buttons when the selection moves: once for the button being
        /// unchecked and once for the one being checked. The Checked guard makes only the newly
        /// checked button set the state and raise one BookingChangedEvent per switch.
        /// </summary>
        private void BtnWithVoucherCheckedChanged(object sender, EventArgs e)
        {
            RadioButton btnCtrl = (RadioButton)sender;
            if (btnCtrl.Checked)
            {
                _bookingState = BookingState.WithVoucher;
                OnBookingChangedEvent();
            }
        }

        /// <summary>
        /// Mirrors BtnWithVoucherCheckedChanged; the unchecking call is ignored, so each switch
        /// raises the event once.
        /// </summary>
        private void BtnWithoutVoucherCheckedChanged(object sender, EventArgs e)
        {
            RadioButton btnCtrl = (RadioButton)sender;
            if (btnCtrl.Checked)
            {
                _bookingState = BookingState.WithoutVoucher;
                OnBookingChangedEvent();
            }
        }

        private void BtnOpenListClick(object sender, EventArgs e)
        {
            OnOpenList();
        }
    }
}
