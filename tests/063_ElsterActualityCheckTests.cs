using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lannetra.Components.Elster.Interfaces;
using Lannetra.Components.Elster.Objects;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class ElsterActualityCheckTests : IDisposable
    {
        private const string ProgKey = @"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse";
        private const string UserKey = @"Software\Tallatix\Elektronische Steueranmeldung";
        private readonly object progBefore;

        public ElsterActualityCheckTests()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProgKey))
                progBefore = key.GetValue("Prog");
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProgKey))
            {
                if (progBefore == null) key.DeleteValue("Prog", false); else key.SetValue("Prog", progBefore);
            }
            Registry.CurrentUser.DeleteSubKeyTree(UserKey, false);
        }

        /// <summary>Closes the first dialog that opens and returns its text.</summary>
        private static Thread CloseDialog(Action<string> seen)
        {
            var thread = new Thread(() =>
            {
                for (int i = 0; i < 200; i++)
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        form.Invoke(new Action(() => { seen(form.Text); form.Close(); }));
                        return;
                    }
                    Thread.Sleep(50);
                }
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        [Fact]
        public void ModuleCheckedAsCurrentPasses()
        {
            using (RegistryKey options = Registry.CurrentUser.CreateSubKey(UserKey + @"\Optionen"))
                options.SetValue("ActualityCheckResult", "InstallationOk");
            Assert.True(new ElsterActualityCheck().IsUpToDate(IntPtr.Zero, "Lohn.exe", ElsterProgramId.Pay));
            Assert.Throws<ArgumentException>(() => new ElsterActualityCheck().IsUpToDate(IntPtr.Zero, "", ElsterProgramId.Pay));
        }

        [Fact]
        public void MissingModuleIsReportedAndTodaysCheckForgotten()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProgKey))
                key.SetValue("Prog", Path.Combine(Path.GetTempPath(), "NoElster" + Guid.NewGuid().ToString("N")));
            using (RegistryKey user = Registry.CurrentUser.CreateSubKey(UserKey))
                user.SetValue("LastUpdate", DateTime.Today.ToString("yyyyMMdd"));
            using (RegistryKey options = Registry.CurrentUser.CreateSubKey(UserKey + @"\Optionen"))
                options.SetValue("ActualityCheckResult", string.Empty);

            string title = null;
            Thread closer = CloseDialog(text => title = text);
            try
            {
                Assert.False(new ElsterActualityCheck().IsUpToDate(IntPtr.Zero, "Lohn.exe", ElsterProgramId.Pay));
            }
            finally
            {
                // The closer takes the first form that opens: it must not outlive the test.
                closer.Join();
            }
            Assert.Equal("ELSTER-Aktualitätsprüfung", title);
            using (RegistryKey user = Registry.CurrentUser.OpenSubKey(UserKey))
                Assert.Equal(string.Empty, user.GetValue("LastUpdate"));
        }
    }
}
