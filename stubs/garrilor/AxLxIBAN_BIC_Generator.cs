// Stand-in for the ActiveX wrapper of the native IBAN/BIC generator button (AxInterop.garrilor
// AxLxIBAN_BIC_Generator): a click reads bank code and account number from the boxes it was given
// (by window handle), writes IBAN and BIC into theirs and raises DataGenerated. The native button takes a left button
// pressed on it (WM_LBUTTONDOWN, as BankingInfo posts it through user32's PostMessage) as its click.
using System;
using System.Windows.Forms;

namespace Axgarrilor
{
    public class AxLxIBAN_BIC_Generator : Button
    {
        private const int WM_LBUTTONDOWN = 0x0201;

        static AxLxIBAN_BIC_Generator()
        {
            User32.PostedMessages.Register();
        }

        public int handleBLZEdit { get; set; }

        public int handleKtoNrEdit { get; set; }

        public int handleIBANEdit { get; set; }

        public int handleBICEdit { get; set; }

        public event _DLxIBANBICGeneratorEvents_DataGeneratedEventHandler DataGenerated;

        public void RaiseOnDataGenerated(object sender, _DLxIBANBICGeneratorEvents_DataGeneratedEvent e)
        {
            if (DataGenerated != null) DataGenerated(sender, e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                OnClick(EventArgs.Empty);
                return;
            }

            base.WndProc(ref m);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Control blzEdit = Control.FromHandle(new IntPtr(handleBLZEdit));
            Control accountEdit = Control.FromHandle(new IntPtr(handleKtoNrEdit));
            int blz;
            long account;
            if (blzEdit == null || accountEdit == null || blzEdit.Text.Length != 8 || !int.TryParse(blzEdit.Text, out blz)
                || accountEdit.Text.Length > 10 || !long.TryParse(accountEdit.Text, out account))
            {
                return;
            }

            string iban = BankCodeTable.Iban(blzEdit.Text, accountEdit.Text);
            string[] bank = BankCodeTable.ByBlz(blz);
            string bic = bank == null ? "" : bank[1];
            SetText(handleIBANEdit, iban);
            SetText(handleBICEdit, bic);
            RaiseOnDataGenerated(this, new _DLxIBANBICGeneratorEvents_DataGeneratedEvent(iban, bic));
        }

        private static void SetText(int handle, string text)
        {
            Control edit = Control.FromHandle(new IntPtr(handle));
            if (edit != null) edit.Text = text;
        }
    }

    public delegate void _DLxIBANBICGeneratorEvents_DataGeneratedEventHandler(object sender, _DLxIBANBICGeneratorEvents_DataGeneratedEvent e);

    public class _DLxIBANBICGeneratorEvents_DataGeneratedEvent
    {
        public string iBAN;
        public string bIC;

        public _DLxIBANBICGeneratorEvents_DataGeneratedEvent(string iBAN, string bIC)
        {
            this.iBAN = iBAN;
            this.bIC = bIC;
        }
    }
}
