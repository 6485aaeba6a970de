using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galralia.Tallatix;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Forms;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Services;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.StatePattern;
using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.ApplicationStates;
using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The online-backup windows: the administration control 098 as the native frame hosts it, and the
    /// transfer manager 132, against the cloud and storage stand-ins (see OnlineBackupTests).
    /// </summary>
    public class OnlineBackupWindowsTests : ServiceCloudStandIn, IDisposable
    {
        private readonly OnlineBackupServer.StorageServer _storage;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "onlinebackupwindows-" + Guid.NewGuid().ToString("N"));
        private readonly IOnlineBackupService _service;

        public OnlineBackupWindowsTests()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int storagePort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _storage = new OnlineBackupServer.StorageServer(storagePort, 10 * 1024 * 1024, Server.UserOf);
            Internals.SetCustom(true, "127.0.0.1", storagePort);
            Directory.CreateDirectory(_folder);
            new GalraliaOnlineBackupApiFactory().ClearQueue();

            Server.Subscribe("SIDN0025");
            Platform.LogOn(new Valvavel.ServiceCloud.Core.Credentials { Mode = Valvavel.ServiceCloud.Core.Credentials.LogonMode.UsePersonalAccount });
            Platform.LogOnWithUser("anna@example.org", "geheim");
            _service = (IOnlineBackupService)Platform.GetService("SIDN0025");
            Assert.True(_service.DoBizPlatformLogin());
            _service.OnlineEncryptionPassword = "Kennwort1";
        }

        public new void Dispose()
        {
            new GalraliaOnlineBackupApiFactory().ClearQueue();
            _storage.Dispose();
            Directory.Delete(_folder, true);
            base.Dispose();
        }

        private void Backup(string fileName, string content, string company)
        {
            File.WriteAllText(Path.Combine(_folder, fileName), content);
            var metaData = new BackupMetaData { CompanyName = company, User = "anna", SavingMode = 0 };
            OperationStatus status = _service.CurrentGalraliaApi.Execute(new ActionInfo(FileActionType.Backup, _folder, fileName, metaData), info => OperationCommand.Continue);
            Assert.Equal(ErrorStatus.NoError, status.ErrorStatus);
        }

        // The frame creates the control, hands it its signed-in service and calls OnInitialUpdate.
        private static OnBCenterView ShowControl(Form frame, IOnlineBackupService service)
        {
            var view = new OnBCenterView { Dock = DockStyle.Fill };
            frame.Controls.Add(view);
            view.AdministrationApi.OnlineBackupService = service;
            frame.Show();
            view.OnInitialUpdate();
            Application.DoEvents();
            return view;
        }

        private static DataGridView BackupsGrid(OnBCenterView view)
        {
            return Grid(All(view).OfType<TabControl>().Single().TabPages[0]);
        }

        private static DataGridView Grid(Control page)
        {
            return All(page).OfType<DataGridView>().Single();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        private static string[] Column(DataGridView grid, string fieldName)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[fieldName].FormattedValue)).ToArray();
        }

        // Clicks the button of the dialog of this type once it shows.
        private static Timer ClickWhenShown<TForm>(string button) where TForm : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    All(form).OfType<Button>().Single(b => b.Text == button).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        private static void Select(DataGridView grid, string fieldName, string value)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[fieldName].FormattedValue) == value);
            grid.CurrentCell = row.Cells[fieldName];
            row.Selected = true;
        }

        [Fact]
        public void ControlListsTheBackupsAndShowsTheLog()
        {
            Backup("Firma1.zip", "Daten der Firma 1", "Müller GmbH");
            Backup("Firma2.zip", "Daten der Firma 2 ...", "Schmidt KG");

            using (var frame = new Form { Width = 700, Height = 450 })
            {
                OnBCenterView view = ShowControl(frame, _service);
                TabControl tabs = All(view).OfType<TabControl>().Single();

                DataGridView backups = Grid(tabs.TabPages[0]);
                Assert.Equal(new[] { "Müller GmbH", "Schmidt KG" }, Column(backups, "Company").OrderBy(c => c));
                Assert.Contains("17 Bytes", Column(backups, "Size"));
                Assert.Contains(All(view).OfType<TextBox>(), t => t.Text == "9.99 MB (von 10.0 MB)");
                Select(backups, "Company", "Schmidt KG");
                Assert.Equal("Firma2.zip", view.GetSelectedBackupFile().FileName);

                tabs.SelectedIndex = 1;
                Application.DoEvents();
                DataGridView log = Grid(tabs.TabPages[1]);
                Assert.Equal(2, Column(log, "Action").Count(a => a == "Datei hochgeladen"));
                Assert.Contains(Column(log, "Info"), i => i == "Vollsicherung Firma1.zip");
                Select(log, "Info", "Vollsicherung Firma2.zip");
                Assert.Equal("Firma2.zip", view.GetSelectedBackupEvent().FileName);
            }
        }

        [Fact]
        public void DownloadOfTheSelectedBackupIsQueuedIntoTheChosenFolder()
        {
            Backup("Lohn.dat", "Lohnabrechnung Mai", "Müller GmbH");
            string target = Path.Combine(_folder, "ziel");
            Directory.CreateDirectory(target);

            using (var frame = new Form())
            using (var timer = new Timer { Interval = 100 })
            {
                OnBCenterView view = ShowControl(frame, _service);
                Select(BackupsGrid(view), "Company", "Müller GmbH");
                timer.Tick += (sender, e) =>
                {
                    DownloadFileForm form = Application.OpenForms.OfType<DownloadFileForm>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    timer.Stop();
                    TextBox[] boxes = All(form).OfType<TextBox>().ToArray();
                    Assert.Equal("Lohn.dat", boxes.Single(b => !b.Enabled).Text);
                    boxes.Single(b => b.Enabled).Text = target;
                    All(form).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                timer.Start();

                // The user's choice in the backups' context menu.
                BackupsGrid(view).Parent.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Datei herunterladen").PerformClick();
            }

            Assert.Equal(1, new GalraliaOnlineBackupApiFactory().GetNumberOfQueuedActions());
        }

        [Fact]
        public void DeleteAsksAndDeletesOnlyWhenConfirmed()
        {
            Backup("Alt.zip", "alte Sicherung", "Müller GmbH");
            Backup("Neu.zip", "neue Sicherung", "Schmidt KG");

            using (var frame = new Form())
            {
                OnBCenterView view = ShowControl(frame, _service);
                Select(BackupsGrid(view), "Company", "Müller GmbH");

                using (ClickWhenShown<DeleteConfirmationForm>("Nein"))
                {
                    Assert.False(view.DeleteSelFile());
                }
                Assert.Equal(2, _service.CurrentGalraliaApi.GetListOfCompletedBackups().Count);

                using (ClickWhenShown<DeleteConfirmationForm>("Ja"))
                {
                    Assert.True(view.DeleteSelFile());
                }
                Assert.Equal(new[] { "Neu.zip" }, _service.CurrentGalraliaApi.GetListOfCompletedBackups().Select(b => b.FileName));
            }
        }

        [Fact]
        public void TransferManagerRunsTheQueuedBackup()
        {
            File.WriteAllText(Path.Combine(_folder, "Juli.dat"), "Buchungen Juli");
            _service.CurrentGalraliaApi.Queue(new ActionInfo(FileActionType.Backup, _folder, "Juli.dat", new BackupMetaData { CompanyName = "Müller GmbH" }));

            RunTransferManager("Juli.dat", null);
        }

        [Fact]
        public void TransferManagerRunsABackupLongEnoughForProgressReports()
        {
            // 4 MB take the storage stand-in longer than the 400 ms after which the library reports a transfer's
            // progress; the window shows the file while it is uploaded.
            File.WriteAllText(Path.Combine(_folder, "Jahr.dat"), new string('x', 4 * 1024 * 1024));
            _service.CurrentGalraliaApi.Queue(new ActionInfo(FileActionType.Backup, _folder, "Jahr.dat", new BackupMetaData { CompanyName = "Müller GmbH" }));

            Assert.True(RunTransferManager("Jahr.dat", null));
        }

        [Fact]
        public void TransferManagerTakesABackupQueuedWhileItWaits()
        {
            File.WriteAllText(Path.Combine(_folder, "Juli.dat"), "Buchungen Juli");
            RunTransferManager("Juli.dat", () => _service.CurrentGalraliaApi.Queue(new ActionInfo(FileActionType.Backup, _folder, "Juli.dat", new BackupMetaData { CompanyName = "Müller GmbH" })));
        }

        [Fact]
        public void TransferManagerReportsABackupOverTheQuota()
        {
            // The store (10 MB) is nearly full; the next backup is over it.
            Backup("Jahr.dat", new string('x', 10 * 1024 * 1024 - 1000), "Müller GmbH");
            File.WriteAllText(Path.Combine(_folder, "Juli.dat"), new string('x', 2000));
            _service.CurrentGalraliaApi.Queue(new ActionInfo(FileActionType.Backup, _folder, "Juli.dat", new BackupMetaData { CompanyName = "Müller GmbH" }));
            string problem = null;

            // The problem dialog beside the transfer manager's window says what the user sees.
            Assert.True(RunTransferManagerUntil(() => (problem = Application.OpenForms.OfType<AdditionalInfoMessageBox>().Where(f => f.Visible)
                .SelectMany(f => All(f)).Select(c => c.Text).FirstOrDefault(t => t.Length > 0)) != null, null));
            Assert.Equal("Kein Speicherplatz mehr auf dem Server.", problem);
            Assert.Equal(new[] { "Jahr.dat" }, _service.CurrentGalraliaApi.GetListOfCompletedBackups().Select(b => b.FileName));
        }

        [Fact]
        public void TransferManagerGoesOnAfterTheUserAnswersTheQuotaProblem()
        {
            // The store (10 MB) is nearly full: the first backup fits, the next two are over it.
            Backup("Jahr.dat", new string('x', 10 * 1024 * 1024 - 3000), "Müller GmbH");
            foreach (string fileName in new[] { "Mai.dat", "Juli.dat", "August.dat" })
            {
                File.WriteAllText(Path.Combine(_folder, fileName), new string('x', fileName == "Mai.dat" ? 500 : 3000));
                _service.CurrentGalraliaApi.Queue(new ActionInfo(FileActionType.Backup, _folder, fileName, new BackupMetaData { CompanyName = "Müller GmbH" }));
            }
            var answers = new System.Collections.Generic.Queue<string>(new[] { "Fortsetzen", "Übertragung abgebrochen" });

            // "Fortsetzen" goes on to the next backup (over the quota too); "Übertragung abgebrochen" leaves the window
            // answering and waiting for jobs.
            Assert.True(RunTransferManagerUntil(() =>
            {
                AdditionalInfoMessageBox problem = Application.OpenForms.OfType<AdditionalInfoMessageBox>()
                    .FirstOrDefault(f => f.Visible && All(f).Any(c => c.Text == "Kein Speicherplatz mehr auf dem Server."));
                if (problem != null && answers.Count > 0)
                {
                    string answer = answers.Dequeue();
                    All(problem).OfType<Button>().Single(b => b.Text == answer).PerformClick();
                    return false;
                }
                return answers.Count == 0 && problem == null
                    && Application.OpenForms.OfType<MainForm>().SelectMany(f => All(f)).Any(c => c.Text == "Warte auf Aufträge");
            }, null));
            Assert.Equal(new[] { "Jahr.dat", "Mai.dat" }, _service.CurrentGalraliaApi.GetListOfCompletedBackups().Select(b => b.FileName).OrderBy(n => n));
        }

        [Fact]
        public void TransferManagerInBetweenRefusesConnectAndStaysInBetween()
        {
            // The state that holds the window while the worker takes a button's command (MainFormPauseAction).
            using (var mainForm = new MainForm(true))
            {
                var context = (OnlineBackupApplicationContext)typeof(MainForm).GetField("_applicationContext", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(mainForm);
                var intermediate = (ApplicationState)typeof(LazySingleton<>).MakeGenericType(typeof(ApplicationState).Assembly.GetType(typeof(ApplicationState).Namespace + ".IntermediateState")).GetProperty("Instance").GetValue(null);
                context.CurrentState = intermediate;

                Assert.Throws<ProhibitedTransitionException>(() => context.Connect(true));
                Assert.Same(intermediate, context.CurrentState);
            }
        }

        // Runs the transfer manager (as started with "/force") until the file is backed up; what is given is queued
        // once it has found its queue empty and waits. Then it is ended; whether its window showed the file is
        // returned.
        private bool RunTransferManager(string fileName, Action queueWhileItWaits)
        {
            bool shown = false;
            RunTransferManagerUntil(() =>
            {
                shown |= Application.OpenForms.OfType<MainForm>().SelectMany(f => All(f)).Any(c => c.Text == fileName);
                return _service.CurrentGalraliaApi.GetListOfCompletedBackups().Any(b => b.FileName == fileName);
            }, queueWhileItWaits);

            BackupFileInfo backup = _service.CurrentGalraliaApi.GetListOfCompletedBackups().Single();
            Assert.Equal(fileName, backup.FileName);
            Assert.Equal("Müller GmbH", backup.BackupMetaData.CompanyName);
            Assert.Equal(0, new GalraliaOnlineBackupApiFactory().GetNumberOfQueuedActions());
            return shown;
        }

        // Runs the transfer manager until the condition holds (within 60 seconds: whether it did is returned), then
        // ends it; what is given is queued once it has found its queue empty and waits.
        private static bool RunTransferManagerUntil(Func<bool> condition, Action queueWhileItWaits)
        {
            var mainForm = new MainForm(true);
            mainForm.Show();
            Stopwatch watch = Stopwatch.StartNew();
            Func<Func<bool>, int, bool> pumpUntil = (done, seconds) =>
            {
                while (!done() && watch.Elapsed < TimeSpan.FromSeconds(seconds))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                return done();
            };
            if (queueWhileItWaits != null)
            {
                pumpUntil(() => false, 3);
                queueWhileItWaits();
            }
            bool held = pumpUntil(condition, 60);
            mainForm.EndApplication();
            Assert.True(pumpUntil(() => mainForm.IsDisposed, 90));
            return held;
        }
    }
}
