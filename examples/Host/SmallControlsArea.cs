using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Lannetra.Components.BalloonControls;
using Lannetra.Components.BalloonControls.ColoredProgressBar;
using Lannetra.Components.BalloonControls.MarkdownLabel;
using Lannetra.Components.FlatComboBox;
using Tallatix.Common.UI.ABCControl;

namespace Host
{
    /// <summary>
    /// Host.exe smallcontrols [screenshot.png]: the small library controls in one form,
    /// as a host program places them. With a file name, the form is drawn into that PNG and closed.
    /// </summary>
    public static class SmallControlsArea
    {
        public static int Run(string[] args)
        {
            var form = new Form { Text = "Kleine Steuerelemente", ClientSize = new Size(460, 300) };
            var password = new PasswordTextBox { Location = new Point(10, 10), Width = 200 };
            var repeat = new PasswordRepeatTextBox { Location = new Point(10, 40), Width = 200, PasswordControlToCompareTo = password };
            var bar = new ColoredProgressBar { Location = new Point(10, 70), Size = new Size(200, 16), Value = 60, BarColor = Color.SeaGreen };
            var combo = new FlatComboBoxUserControl { Location = new Point(10, 95), Size = new Size(200, 24) };
            var markdown = new MarkdownLabel { Location = new Point(230, 10), Size = new Size(220, 120), MarkdownText = "# Hinweis\n*Fett* und _kursiv_\n- erster Punkt\n- zweiter Punkt" };
            var abc = new ABCControl40 { Location = new Point(10, 140), Size = new Size(440, 40) };
            form.Controls.AddRange(new Control[] { password, repeat, bar, combo, markdown, abc });
            combo.Items.AddRange(new object[] { "Januar", "Februar", "März" });
            combo.SelectedIndex = 0;
            foreach (char letter in "#ABCDEFGHIJKLMNOPQRSTUVWXYZ")
            {
                abc.AddSelectorItem(new SelectorItem40 { Text = letter.ToString(), Enabled = true });
            }
            abc.Initialize(440, true, true);
            abc.SelectedItem = 1;
            password.Text = "Sommer-2024!x";
            repeat.Text = "Sommer-2024!x";

            if (args.Length > 0)
            {
                form.Show();
                Application.DoEvents();
                using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                {
                    // Mono draws a control without its children, so each control is drawn in its place.
                    using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(form.BackColor);
                    Draw(form, bitmap, Point.Empty);
                    bitmap.Save(args[0], ImageFormat.Png);
                }
                Console.WriteLine("Passwort erfüllt die Mindestanforderungen: " + password.MinimumRequirementsMet + ", Wiederholung gleich: " + repeat.PasswordsAreEqual);
                form.Close();
                return 0;
            }

            Application.Run(form);
            return 0;
        }

        private static void Draw(Control parent, Bitmap bitmap, Point origin)
        {
            for (int i = parent.Controls.Count - 1; i >= 0; i--)
            {
                Control control = parent.Controls[i];
                if (!control.Visible) continue;
                var location = new Point(origin.X + control.Left, origin.Y + control.Top);
                control.DrawToBitmap(bitmap, new Rectangle(location, control.Size));
                Draw(control, bitmap, location);
            }
        }
    }
}
