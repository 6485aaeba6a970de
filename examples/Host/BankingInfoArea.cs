using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Axgarrilor;
using Lannetra.Common.UI.BankingInfo;

namespace Host
{
    /// <summary>
    /// Host.exe bankinginfo [blz account [screenshot.png]]: the bank-data control (047) in a form as
    /// a host program places it; with bank code and account number they are entered, the bank looked
    /// up and IBAN and BIC generated through the control's button; with a file name the form is drawn
    /// into that PNG and closed.
    /// </summary>
    public static class BankingInfoArea
    {
        public static int Run(string[] args)
        {
            var form = new Form { Text = "Bankverbindung", ClientSize = new Size(360, 170) };
            var info = new BankingInfo { Location = new Point(10, 10), Width = 340 };
            form.Controls.Add(info);
            if (args.Length < 2)
            {
                Application.Run(form);
                return 0;
            }

            int blz;
            if (!int.TryParse(args[0], out blz))
            {
                Console.Error.WriteLine("bank code is no number: " + args[0]);
                return 1;
            }

            form.Show();
            info.BLZ = blz;
            info.BankAccountNumber = args[1];
            info.Controls.OfType<AxLxBLZ>().Single().PerformClick();
            // The control's own button posts its click to the generator (user32's PostMessage), which the message
            // loop delivers; a disabled button (bank code or account number too short) does nothing.
            info.Controls.OfType<Button>().Single(b => b.Name == "_btnIBANBICGeneratorWrapper").PerformClick();
            Application.DoEvents();
            Console.WriteLine(info.BankName + " | IBAN " + info.IBAN + " | BIC " + info.BIC);
            if (args.Length > 2)
            {
                using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                {
                    // Mono draws a control without its children, so each control is drawn in its place.
                    using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(form.BackColor);
                    foreach (Control control in info.Controls.Cast<Control>().Where(c => c.Visible).Reverse())
                    {
                        control.DrawToBitmap(bitmap, new Rectangle(info.Left + control.Left, info.Top + control.Top, control.Width, control.Height));
                    }
                    bitmap.Save(args[2], ImageFormat.Png);
                }
            }
            form.Close();
            return 0;
        }
    }
}
