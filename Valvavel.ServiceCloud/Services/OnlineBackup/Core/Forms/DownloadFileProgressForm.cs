using System;
using System.Windows.Forms;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core.Forms
{
    /// <summary>
    /// Shows the progress of a download the worker runs; closes with OK when it has ended, cancel asks the worker
    /// to abort.
    /// </summary>
    public class DownloadFileProgressForm : Form
    {
        private readonly SyncronousDownloadWorker _worker;
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Top, Minimum = 0, Maximum = 100 };
        private readonly Button _cancelButton = new Button { Text = "Abbrechen", Dock = DockStyle.Bottom };

        public DownloadFileProgressForm(SyncronousDownloadWorker worker)
        {
            _worker = worker;
            Text = "Sicherung herunterladen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 60);
            Controls.Add(_progressBar);
            Controls.Add(_cancelButton);
            _cancelButton.Click += (sender, e) => _worker.CurrentOperationCommand = OperationCommand.Abort;
            _worker.Working += OnWorking;
            _worker.Ending += OnEnding;
        }

        public int ProgressValue
        {
            get { return _progressBar.Value; }
            set { _progressBar.Value = Math.Max(0, Math.Min(100, value)); }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _worker.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _worker.Working -= OnWorking;
                _worker.Ending -= OnEnding;
            }
            base.Dispose(disposing);
        }

        private void OnWorking(object sender, EventArgs e)
        {
            BeginInvoke((Action)(() => ProgressValue = (int)_worker.PercentageDone));
        }

        private void OnEnding(object sender, EventArgs e)
        {
            BeginInvoke((Action)(() => DialogResult = _worker.CurrentOperationCommand == OperationCommand.Abort ? DialogResult.Cancel : DialogResult.OK));
        }
    }
}
