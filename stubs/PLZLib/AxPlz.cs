// Stand-in for the ActiveX wrapper of the native postal-code control (AxInterop.PLZLib): a plain
// control that raises PlzDialogButtonPressed when its event multicaster reports the dialog button.
using System;
using System.Windows.Forms;

namespace AxPLZLib
{
    public class AxPlz : Control
    {
        public event EventHandler PlzDialogButtonPressed;

        public void RaiseOnPlzDialogButtonPressed(object sender, EventArgs e)
        {
            if (PlzDialogButtonPressed != null)
            {
                PlzDialogButtonPressed(sender, e);
            }
        }
    }
}
