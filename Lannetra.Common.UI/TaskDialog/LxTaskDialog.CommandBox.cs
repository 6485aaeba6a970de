using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Common.UI.TaskDialog
{
    /// <summary>
    /// Task dialogs of the product, drawn as plain WinForms windows.
    /// </summary>
    public static partial class LxTaskDialog
    {
        /// <summary>
        /// Shows a command-link box: commands are separated by '|', each as "button text\ndetails".
        /// Returns the index of the chosen command, or -1 when the box is closed otherwise.
        /// </summary>
        public static int ShowCommandBox(string title, string mainInstruction, string content, string commandButtons, bool showCancelButton)
        {
            using (var form = new Form())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.Width = 460;

                var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10), AutoScroll = true };
                panel.Controls.Add(new Label { Text = mainInstruction, AutoSize = true, MaximumSize = new Size(420, 0), Font = new Font(form.Font.FontFamily, 11f) });
                if (!string.IsNullOrEmpty(content))
                    panel.Controls.Add(new Label { Text = content, AutoSize = true, MaximumSize = new Size(420, 0) });

                var selected = -1;
                var commands = (commandButtons ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < commands.Length; i++)
                {
                    var index = i;
                    var button = new Button { Text = commands[i].Replace("\n", Environment.NewLine), Width = 420, Height = 48, TextAlign = ContentAlignment.MiddleLeft };
                    button.Click += (sender, e) => { selected = index; form.DialogResult = DialogResult.OK; };
                    panel.Controls.Add(button);
                }
                if (showCancelButton)
                {
                    var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
                    panel.Controls.Add(cancel);
                    form.CancelButton = cancel;
                }
                form.Controls.Add(panel);
                form.Height = 120 + commands.Length * 54 + (showCancelButton ? 30 : 0);
                form.ShowDialog();
                return selected;
            }
        }
    }
}
