using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lannetra.Buchhalter.DigitalVoucher.InboxList;
using Lannetra.Buchhalter.DigitalVoucher.InboxNavigation;
using Lannetra.Buchhalter.DigitalVoucher.Viewer;

namespace Host
{
    /// <summary>
    /// Shows the digital-voucher COM controls in one window as the native accounting program does:
    /// the navigation bar on top, the collapsible inbox list of a folder on the left and the voucher
    /// viewer beside it; selecting a voucher shows it.
    ///   voucher INBOXDIR [SECONDS]   - SECONDS closes the window after that time (for a look under Xvfb)
    /// </summary>
    public static class VoucherArea
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Host.exe voucher INBOXDIR [SECONDS]");
                return 2;
            }
            Application.EnableVisualStyles();
            using (var form = new Form { Text = "Belegeingang", Size = new Size(1100, 750) })
            {
                var navigation = new DigitalVoucherInboxNavigation { Dock = DockStyle.Top };
                var inbox = new CollapsibleInboxListBox { Dock = DockStyle.Left, Width = 350 };
                var viewer = new DigitalVoucherViewer { Dock = DockStyle.Fill };
                form.Controls.Add(viewer);
                form.Controls.Add(inbox);
                form.Controls.Add(navigation);
                navigation.SetTitleText("Stapel 1");
                // The native program receives these events through the controls' COM event interfaces.
                Subscribe(inbox, "SelectedEvent", (Action)(() =>
                {
                    viewer.ShowVoucher(inbox.GetVoucherSelected(true));
                    navigation.SetVoucherCount(inbox.GetVoucherCount());
                }));
                Subscribe(navigation, "BookingChangedEvent", (Action<bool>)(withVoucher => inbox.Visible = withVoucher));
                form.Shown += (sender, e) =>
                {
                    inbox.SetPath(Path.GetFullPath(args[0]));
                    navigation.SetVoucherCount(inbox.GetVoucherCount());
                    viewer.ShowVoucher(inbox.GetVoucherSelected(true));
                };
                if (args.Length > 1)
                {
                    var timer = new Timer { Interval = (int)(double.Parse(args[1]) * 1000) };
                    timer.Tick += (sender, e) => form.Close();
                    timer.Start();
                }
                Application.Run(form);
            }
            return 0;
        }

        /// <summary>Adds a handler to a control's (non-public) COM source event.</summary>
        private static void Subscribe(object control, string eventName, Delegate handler)
        {
            var info = control.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            var typed = Delegate.CreateDelegate(info.EventHandlerType, handler.Target, handler.Method);
            info.GetAddMethod(true).Invoke(control, new object[] { typed });
        }
    }
}
