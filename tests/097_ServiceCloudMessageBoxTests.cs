using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BusinessPlatform.ShowUI (097) for each DialogType that answers with a message box: the box and its text.
    /// </summary>
    public class ServiceCloudMessageBoxTests : ServiceCloudStandIn
    {
        [Theory]
        [InlineData(DialogType.LoginFailed, "Die Anmeldung für den Dienst \"Online-Backup\" ist fehlgeschlagen.")]
        [InlineData(DialogType.ProductWelcomePageLocalSubscribed, "Der Dienst \"Online-Backup\" ist noch nicht bestellt.")]
        [InlineData(DialogType.ServiceWelcomePageLocalSubscribed, "Der Dienst \"Online-Backup\" ist noch nicht bestellt.")]
        [InlineData(DialogType.RegisterServiceOffline, "Für diesen Dienst ist keine Bestelladresse bekannt.")]
        public void ShowUIShowsTheMessageBoxOfTheDialogType(DialogType dialogType, string message)
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            // Mono's message box draws its text itself and keeps it in the field msgbox_text; the box is polled
            // for until it shows (or 30 s pass), then closed, which answers it with no Yes.
            string shown = null;
            int ticks = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible || ++ticks > 300).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown = shown ?? (text == null ? form.GetType().Name : (string)text.GetValue(form));
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                Platform.ShowUI(System.IntPtr.Zero, "SIDN0025", dialogType);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }

            Assert.NotNull(shown);
            Assert.StartsWith(message, shown);
        }

        [Fact]
        public void RegisterServiceOpensThePlatformsRegistrationPage()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            Trace.Listeners.Add(listener);
            try
            {
                Platform.ShowUI(System.IntPtr.Zero, "SIDN0025", DialogType.RegisterService);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            // The discovery (URL id 26) gives the platform's registration page as its ssourl.
            Assert.Contains("open business portal " + Server.BaseUrl + "sso ", writer.ToString());
        }
    }
}
