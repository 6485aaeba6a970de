// Own code: missing dialog of this part, written from its caller MainWorkflow40: the user picks the additional
// functions that the start page shows.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tallatix.Components.UI.Startpage
{
    internal class FunctionsConfigurationDialog : Form
    {
        private readonly CheckedListBox _functions = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly List<FunctionItem> _items = new List<FunctionItem>();

        public FunctionsConfigurationDialog()
        {
            Text = "Zusatzfunktionen";
            ClientSize = new System.Drawing.Size(320, 300);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_functions);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Lists the functions, the shown ones checked.
        /// </summary>
        public void SetAdditionalFunctions(List<FunctionItem> functions)
        {
            _items.Clear();
            _items.AddRange(functions);
            _functions.Items.Clear();
            foreach (FunctionItem item in functions)
            {
                _functions.Items.Add(item.Text, item.Visible);
            }
        }

        /// <summary>
        /// The ids of the checked functions.
        /// </summary>
        public string[] GetCheckedItems()
        {
            return _functions.CheckedIndices.Cast<int>().Select(i => _items[i].ID).ToArray();
        }
    }
}
