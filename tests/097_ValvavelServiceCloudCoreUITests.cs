using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose;
using Valvavel.ServiceCloud.Services.OnlineBackup.Core.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The platform's dialogs (097) under Xvfb: the message boxes that ShowUI opens and the diagnose tool; the online
    /// service's log-in dialog (101).
    /// </summary>
    public class ServiceCloudCoreUITests : ServiceCloudStandIn
    {
        [Fact]
        public void DiagnoseToolShowsTheEnvironment()
        {
            using (var form = new ServiceCloudDiagnoseForm())
            {
                form.Show();
                Application.DoEvents();
                List<DataGridView> grids = All(form).OfType<DataGridView>().ToList();
                string cells = string.Join("|", grids.SelectMany(g => g.Rows.Cast<DataGridViewRow>()).SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.Value as string ?? string.Empty));

                Assert.Contains(Platform.ProductInfo.LicenseKey, cells);
                Assert.Contains("http://127.0.0.1:" + Port + "/lsd", cells);
                form.Close();
            }
        }

        [Fact]
        public void OfflineDialogConnectsThroughTheContextHelp()
        {
            string state = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Valvavel.ServiceCloud.Core.UI.OfflineDialog);
                if (dialog == null)
                {
                    return;
                }
                var connect = (LinkLabel)dialog.Controls.Find("_linkConnectToInternet", true)[0];
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(connect, new object[] { new LinkLabelLinkClickedEventArgs(connect.Links[0]) });
                state = dialog.Controls.Find("_labelConnectionState", true)[0].Text;
                dialog.Close();
            };
            timer.Start();
            try
            {
                Platform.ShowUI(System.IntPtr.Zero, string.Empty, DialogType.None);
            }
            finally
            {
                timer.Dispose();
            }

            Assert.Equal("Die Verbindung zum Internet wurde hergestellt.", state);
        }

        [Theory]
        [InlineData("geheim", "anna@example.org")]
        [InlineData("falsch", null)]
        public void SignInWithoutUserAsksForEMailAndPassword(string password, string user)
        {
            Server.Subscribe("SIDN0025");
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            var service = (IOnlineBackupService)Platform.GetService("SIDN0025");
            string title = null;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is OnlineLoginForm && f.Visible);
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                title = dialog.Text;
                // Typed as a user does: each box hands its text on when it is validated (as leaving it does; the
                // focus does not follow reliably without a window manager).
                dialog.Controls.Find("_textBoxEmail", true)[0].Text = "anna@example.org";
                dialog.Controls.Find("_textBoxPass", true)[0].Text = password;
                dialog.ValidateChildren();
                ((Button)dialog.Controls.Find("_buttonOk", true)[0]).PerformClick();
            };
            timer.Start();
            bool signedIn;
            try
            {
                signedIn = service.DoBizPlatformLogin();
            }
            finally
            {
                timer.Dispose();
            }

            Assert.Equal("Anmeldung beim Online-Backup", title);
            Assert.Equal(user != null, signedIn);
            Assert.Equal(user, signedIn ? Server.UserOf(service.LexSessionToken.Value) : null);
            if (signedIn)
            {
                Assert.Equal(user, service.OnlineUser);
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
