/*
 * Shows downloaded approval HTML in a WebBrowser as a modal dialog and turns link clicks into
 * dialog results. Every navigation goes through PseudoUrlTranslator, which maps known keyword
 * paths to a DialogResult or else keeps the path as Command. A "SetApprovementValue" command
 * closes the dialog with OK, and FormClosing then persists the approval. Links ending in ".pdf"
 * are resolved against the approval Uri and opened externally only when scheme and server match,
 * and the embedded navigation is always cancelled.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Lannetra.Components.AVVApprovement
{
    public partial class ApprovalDialog : Form
    {
        private const string DEFAULT_TITLE = "Bestätigung zur Auftragsdatenverarbeitung";
        private PseudoUrlTranslator _pseudoUrlTranslator;
        private AVVApprovement _avvApprovement;

        public ApprovalDialog(AVVApprovement avvApprovement)
        {
            InitializeComponent();

            _pseudoUrlTranslator = new PseudoUrlTranslator();
            _avvApprovement = avvApprovement;

            // Escape with no Alt, Control or Shift sets Cancel, which closes the dialog when it is
            // shown modally.
            webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(WebBrowser_PreviewKeyDown);
        }

        private void WebBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (_pseudoUrlTranslator != null)
            {
                // Command is reset on each call, so it only reflects the current navigation.
                _pseudoUrlTranslator.translatePseudoUrl(e, this);

                if (_pseudoUrlTranslator.Command == "SetApprovementValue")
                {
                    DialogResult = DialogResult.OK;
                }

                // For keyword paths Command is empty, so this check is false and they navigate
                // normally.
                if (_pseudoUrlTranslator.Command.EndsWith(".pdf"))
                {
                    // Command is a path, so only the path of the approval Uri is replaced. For
                    // example, "/terms.pdf" keeps the approval page's scheme, host and port and
                    // takes that path.
                    Uri commandUri = new Uri(_avvApprovement.Uri, _pseudoUrlTranslator.Command);

                    if (IsSameOrigin(commandUri, _avvApprovement.Uri))
                    {
                        Process.Start(commandUri.ToString());
                    }

                    // The navigation is cancelled even when the origin check fails, so the dialog
                    // stays on the approval page.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// SchemeAndServer covers scheme, host and port. A relative Uri on either side yields
        /// false.
        /// </summary>
        private static bool IsSameOrigin(Uri target, Uri baseUri)
        {
            return target.IsAbsoluteUri && baseUri.IsAbsoluteUri
                && string.Equals(target.Scheme, baseUri.Scheme, StringComparison.OrdinalIgnoreCase)
                && Uri.Compare(target, baseUri, UriComponents.SchemeAndServer, UriFormat.SafeUnescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        private void ApprovalDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists only if the last navigation carried this exact command. Closing by Escape
            // or a keyword does not persist.
            if (_pseudoUrlTranslator.Command == "SetApprovementValue")
            {
                _avvApprovement.PersistedAvvInfo = _avvApprovement.ApprovementPersistence.SetApprovementValue(AVVApprovement.AvvId);
            }
        }

        private void ApprovalDialog_Load(object sender, EventArgs e)
        {
			webBrowser.DocumentText = _avvApprovement.DownloadedHtmlText;
			
			this.Text = _avvApprovement.GetDialogTitle();
			
			// A null or empty title from GetDialogTitle falls back to DEFAULT_TITLE.
			if (string.IsNullOrEmpty(this.Text))
			{
				this.Text = DEFAULT_TITLE;
			}
        }

        internal class PseudoUrlTranslator
        {
            internal string Command { get; private set; }

            internal PseudoUrlTranslator()
            {
                Command = string.Empty;
            }

            internal void translatePseudoUrl(WebBrowserNavigatingEventArgs navEventArgs, Form form)
            {
                Command = string.Empty;

                string commandName = navEventArgs.Url.AbsolutePath.ToString();

                // The whole path must equal a keyword, ignoring case. A path with a leading
                // "/cancel" therefore falls to default.
                switch (commandName.ToUpper())
                {
                    case "CANCEL":
                        form.DialogResult = DialogResult.Cancel;
                        break;
                    case "OK":
                        form.DialogResult = DialogResult.OK;
                        break;
                    case "YES":
                        form.DialogResult = DialogResult.Yes;
                        break;
                    case "NO":
                        form.DialogResult = DialogResult.No;
                        break;
                    case "RETRY":
                        form.DialogResult = DialogResult.Retry;
                        break;
                    case "IGNORE":
                        form.DialogResult = DialogResult.Ignore;
                        break;
                    case "NONE":
                        form.DialogResult = DialogResult.None;
                        break;
                    case "ABORT":
                        form.DialogResult = DialogResult.Abort;
                        break;
                    case "BLANK":
                        form.DialogResult = DialogResult.None;
                        break;
                    default:
                        // The original casing is kept, so the caller's comparisons are
                        // case-sensitive.
                        Command = commandName;
                        break;
                }
            }
        }
    }
}
