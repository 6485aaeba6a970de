using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lannetra.Common.UI.TaskDialog
{
    /// <summary>Common buttons of a <see cref="VistaTaskDialog"/>; the ids are those of <see cref="DialogResult"/>.</summary>
    [Flags]
    public enum VistaTaskDialogCommonButtons
    {
        None = 0,
        OK = 1,
        Yes = 2,
        No = 4,
        Cancel = 8,
        Retry = 16,
        Close = 32
    }

    public enum VistaTaskDialogIcon
    {
        None,
        Warning,
        Error,
        Information,
        Shield
    }

    public enum VistaTaskDialogNotification
    {
        Created,
        ButtonClicked,
        HyperlinkClicked
    }

    /// <summary>A custom button: its id is what <see cref="VistaTaskDialog.Show()"/> returns when it is clicked.</summary>
    public class VistaTaskDialogButton
    {
        public VistaTaskDialogButton(int buttonId, string buttonText)
        {
            ButtonId = buttonId;
            ButtonText = buttonText;
        }

        public int ButtonId { get; private set; }

        public string ButtonText { get; private set; }
    }

    public class VistaTaskDialogNotificationArgs : EventArgs
    {
        public VistaTaskDialogNotification Notification { get; set; }

        public int ButtonId { get; set; }

        public string Hyperlink { get; set; }
    }

    /// <summary>
    /// A task dialog (window title, main instruction, content with &lt;A HREF="..."&gt; links, custom and common buttons),
    /// drawn as a plain WinForms window. <see cref="Callback"/> hears of clicked links and buttons; returning true keeps
    /// the dialog open.
    /// </summary>
    public class VistaTaskDialog
    {
        private static readonly Regex Link = new Regex("<A HREF=\"(?<href>[^\"]*)\">(?<text>.*?)</A>", RegexOptions.IgnoreCase);

        public string WindowTitle { get; set; }

        public string MainInstruction { get; set; }

        public string Content { get; set; }

        public VistaTaskDialogCommonButtons CommonButtons { get; set; }

        public VistaTaskDialogButton[] Buttons { get; set; }

        public VistaTaskDialogIcon MainIcon { get; set; }

        public bool EnableHyperlinks { get; set; }

        /// <summary>Width of the content area in dialog units (about 1.5 pixels each).</summary>
        public int Width { get; set; }

        public Func<VistaTaskDialog, VistaTaskDialogNotificationArgs, object, bool> Callback { get; set; }

        public object CallbackData { get; set; }

        public int Show()
        {
            return Show(IntPtr.Zero);
        }

        /// <summary>Shows the dialog modally and returns the id of the button that closed it (Cancel's id when closed otherwise).</summary>
        public int Show(IntPtr owner)
        {
            int width = Math.Max(Width > 0 ? Width * 3 / 2 : 360, 300);
            using (var form = new Form())
            {
                form.Text = WindowTitle;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.Width = width + 40;
                var result = (int)DialogResult.Cancel;

                var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10), AutoScroll = true };
                panel.Controls.Add(new Label { Text = MainInstruction, AutoSize = true, MaximumSize = new Size(width, 0), Font = new Font(form.Font.FontFamily, 11f) });
                string content = Content ?? string.Empty;
                if (EnableHyperlinks)
                {
                    var text = new LinkLabel { AutoSize = true, MaximumSize = new Size(width, 0) };
                    string plain = string.Empty;
                    int last = 0;
                    foreach (Match match in Link.Matches(content))
                    {
                        plain += content.Substring(last, match.Index - last);
                        text.Links.Add(plain.Length, match.Groups["text"].Length, match.Groups["href"].Value);
                        plain += match.Groups["text"].Value;
                        last = match.Index + match.Length;
                    }
                    text.Text = plain + content.Substring(last);
                    text.LinkClicked += (sender, e) => Notify(form, VistaTaskDialogNotification.HyperlinkClicked, 0, (string)e.Link.LinkData);
                    panel.Controls.Add(text);
                }
                else
                {
                    panel.Controls.Add(new Label { Text = Link.Replace(content, "${text}"), AutoSize = true, MaximumSize = new Size(width, 0) });
                }

                var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
                foreach (VistaTaskDialogButton custom in Buttons ?? new VistaTaskDialogButton[0])
                    AddButton(form, buttons, custom.ButtonText, custom.ButtonId, id => result = id);
                foreach (VistaTaskDialogCommonButtons common in Enum.GetValues(typeof(VistaTaskDialogCommonButtons)))
                {
                    if (common != VistaTaskDialogCommonButtons.None && (CommonButtons & common) == common)
                    {
                        var id = (int)(common == VistaTaskDialogCommonButtons.OK ? DialogResult.OK : common == VistaTaskDialogCommonButtons.Yes ? DialogResult.Yes
                            : common == VistaTaskDialogCommonButtons.No ? DialogResult.No : common == VistaTaskDialogCommonButtons.Retry ? DialogResult.Retry : DialogResult.Cancel);
                        AddButton(form, buttons, common.ToString(), id, clicked => result = clicked);
                    }
                }
                panel.Controls.Add(buttons);
                form.Controls.Add(panel);
                form.Height = 260;
                form.Shown += (sender, e) => Notify(form, VistaTaskDialogNotification.Created, 0, null);
                if (owner != IntPtr.Zero)
                    form.ShowDialog(new Owner(owner));
                else
                    form.ShowDialog();
                return result;
            }
        }

        private void AddButton(Form form, FlowLayoutPanel buttons, string text, int id, Action<int> chosen)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (sender, e) =>
            {
                if (!Notify(form, VistaTaskDialogNotification.ButtonClicked, id, null))
                {
                    chosen(id);
                    form.Close();
                }
            };
            buttons.Controls.Add(button);
        }

        private bool Notify(Form form, VistaTaskDialogNotification notification, int buttonId, string hyperlink)
        {
            return Callback != null && Callback(this, new VistaTaskDialogNotificationArgs { Notification = notification, ButtonId = buttonId, Hyperlink = hyperlink }, CallbackData);
        }

        private sealed class Owner : IWin32Window
        {
            public Owner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
