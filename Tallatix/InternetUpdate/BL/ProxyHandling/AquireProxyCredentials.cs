using System.Security;
using System.Text;
using System.Windows.Forms;

namespace Tallatix.InternetUpdate.BL.ProxyHandling
{
    /// <summary>
    /// Asks the user for the user name and password of a proxy.
    /// </summary>
    public static class AquireProxyCredentials
    {
        public static bool GetCredentials(string caption, string message, string target, out StringBuilder user, bool save, SecureString password)
        {
            user = new StringBuilder();
            using (var form = new Form { Text = caption + " - " + target, Width = 420, Height = 200, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                var text = new Label { Text = message, Left = 10, Top = 10, Width = 390, Height = 30 };
                var userBox = new TextBox { Left = 10, Top = 45, Width = 390 };
                var passwordBox = new TextBox { Left = 10, Top = 75, Width = 390, UseSystemPasswordChar = true };
                var ok = new Button { Text = "OK", Left = 240, Top = 110, DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Abbrechen", Left = 325, Top = 110, DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { text, userBox, passwordBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                user.Append(userBox.Text);
                foreach (char c in passwordBox.Text)
                {
                    password.AppendChar(c);
                }
                return true;
            }
        }
    }
}
