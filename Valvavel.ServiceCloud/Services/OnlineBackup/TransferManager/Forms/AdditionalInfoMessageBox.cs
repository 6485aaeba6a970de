// Own code: the dialog that the main form shows beside it when a transfer has a problem: the problem, what to
// do, and buttons to retry or to cancel the transfer; written from the main form's calls.
namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties;

    /// <summary>
    /// Problem dialog of the transfer manager.
    /// </summary>
    public class AdditionalInfoMessageBox : Form
    {
        private readonly Label _problemLabel = new Label();
        private readonly Label _descriptionLabel = new Label();
        private readonly Button _retryButton = new Button();
        private readonly Button _cancelButton = new Button();
        private bool _criticalError;

        public AdditionalInfoMessageBox()
        {
            Text = Resources.ProblemExistsString;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(Settings.Default.AdditionalInfoWindowDefLocationX, Settings.Default.AdditionalInfoWindowDefLocationY);
            ClientSize = new Size(360, 140);
            _problemLabel.SetBounds(12, 12, 336, 20);
            _problemLabel.Font = new Font(Font, FontStyle.Bold);
            _descriptionLabel.SetBounds(12, 36, 336, 60);
            _retryButton.SetBounds(87, 104, 75, 23);
            _retryButton.Text = Resources.ContinueString;
            // A button answers the problem: the dialog goes first, as the transfer manager's error state leaves only
            // when no dialog is open.
            _retryButton.Click += (sender, e) => { FadeOutForm(); Raise(RetryButtonPressed); };
            _cancelButton.SetBounds(168, 104, 180, 23);
            _cancelButton.Text = Resources.FileTransferCanceledString;
            _cancelButton.Click += (sender, e) => { FadeOutForm(); Raise(CancelButtonPressed); };
            Controls.AddRange(new Control[] { _problemLabel, _descriptionLabel, _retryButton, _cancelButton });
        }

        public event EventHandler CancelButtonPressed;

        public event EventHandler RetryButtonPressed;

        public event EventHandler UserClosedForm;

        public string ProblemText
        {
            get { return _problemLabel.Text; }
            set { _problemLabel.Text = value; }
        }

        public string AdditionalDescription
        {
            get { return _descriptionLabel.Text; }
            set { _descriptionLabel.Text = value; }
        }

        /// <summary>
        /// Gets or sets whether the problem is critical; a critical problem can't be retried.
        /// </summary>
        public bool CriticalError
        {
            get { return _criticalError; }
            set
            {
                _criticalError = value;
                _retryButton.Enabled = !value;
            }
        }

        public void FadeInForm()
        {
            Show();
        }

        public void FadeOutForm()
        {
            Hide();
        }

        /// <summary>
        /// Closing by the user hides the dialog, which the main form keeps for the next problem.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                Raise(UserClosedForm);
            }
            base.OnFormClosing(e);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
