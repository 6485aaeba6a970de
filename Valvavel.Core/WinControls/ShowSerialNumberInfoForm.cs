// Own code: the developer's dialog that shows a serial number's licence data for editing (091 opens it when the
// registry value "Debug" of the update-guarantee controller is set), written from its caller.
using System.Windows.Forms;
using LXFAIRUSELib;

namespace Valvavel.Core.WinControls
{
    public class ShowSerialNumberInfoForm : Form
    {
        public ShowSerialNumberInfoForm(SerialNumberInfo info)
        {
            Text = info.SerialNumber;
            var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = info };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(grid);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
