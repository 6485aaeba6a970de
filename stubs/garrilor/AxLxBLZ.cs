// Stand-in for the ActiveX wrapper of the native bank-code button (AxInterop.garrilor AxLxBLZ):
// looks banks up in the bank-code table; a click fills the bank name and BIC boxes it was given
// (by window handle) from the bank code in its bank-code box.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Axgarrilor
{
    public class AxLxBLZ : Button, ISupportInitialize
    {
        public AxLxBLZ()
        {
            Text = "...";
        }

        public AxHost.State OcxState { get; set; }

        public int lBLZEdit { get; set; }

        public int lBankNameEdit { get; set; }

        public int lBICEdit { get; set; }

        public event EventHandler ClickEvent;

        public event EventHandler AfterModified;

        public string NameForBlz(int blz)
        {
            string[] bank = BankCodeTable.ByBlz(blz);
            return bank == null ? "" : bank[2];
        }

        public string BICForBlz(int blz)
        {
            string[] bank = BankCodeTable.ByBlz(blz);
            return bank == null ? "" : bank[1];
        }

        public string NameForBIC(string bic)
        {
            string[] bank = BankCodeTable.ByBic(bic);
            return bank == null ? "" : bank[2];
        }

        public int BlzForBIC(string bic)
        {
            string[] bank = BankCodeTable.ByBic(bic);
            return bank == null ? 0 : int.Parse(bank[0]);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void RaiseOnClickEvent(object sender, EventArgs e)
        {
            if (ClickEvent != null) ClickEvent(sender, e);
        }

        public void RaiseOnAfterModified(object sender, EventArgs e)
        {
            if (AfterModified != null) AfterModified(sender, e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            RaiseOnClickEvent(this, e);
            Control blzEdit = Control.FromHandle(new IntPtr(lBLZEdit));
            int blz;
            if (blzEdit != null && int.TryParse(blzEdit.Text, out blz) && BankCodeTable.ByBlz(blz) != null)
            {
                SetText(lBankNameEdit, NameForBlz(blz));
                SetText(lBICEdit, BICForBlz(blz));
                RaiseOnAfterModified(this, EventArgs.Empty);
            }
        }

        private static void SetText(int handle, string text)
        {
            Control edit = Control.FromHandle(new IntPtr(handle));
            if (edit != null) edit.Text = text;
        }
    }
}
