// Own code: the dialog that runs a download of the online backup with a progress bar and a cancel button;
// it ends with OK when the download is done; written from the online-backup service's calls.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core.Forms
{
    public class DownloadFileProgressForm : Form
    {
        private readonly SyncronousDownloadWorker _worker;
        private readonly ProgressBar _progressBar = new ProgressBar();
        private readonly Button _cancelButton = new Button();

        public DownloadFileProgressForm(SyncronousDownloadWorker worker)
        {
            _worker = worker;
            Text = "Datei herunterladen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 80);
            _progressBar.SetBounds(12, 12, 336, 23);
            _cancelButton.SetBounds(273, 45, 75, 23);
            _cancelButton.Text = "Abbrechen";
            _cancelButton.Click += (sender, e) => _worker.CurrentOperationCommand = Galralia.Tallatix.OperationCommand.Abort;
            Controls.Add(_progressBar);
            Controls.Add(_cancelButton);
            _worker.ProgressChanged += WorkerProgressChanged;
        }

        public int ProgressValue
        {
            get { return _progressBar.Value; }
            set { _progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, value)); }
        }

        /// <summary>
        /// Starts the download once the dialog shows; its end closes the dialog (OK when it succeeded).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            new Thread(() =>
            {
                _worker.Run();
                BeginInvoke(new MethodInvoker(() => DialogResult = _worker.IsSuccessfull ? DialogResult.OK : DialogResult.Cancel));
            }) { IsBackground = true }.Start();
        }

        protected override void Dispose(bool disposing)
        {
            _worker.ProgressChanged -= WorkerProgressChanged;
            base.Dispose(disposing);
        }

        private void WorkerProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(() => ProgressValue = e.ProgressPercentage));
            }
        }
    }
}
