using System;
using System.Threading;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Core;

namespace Valvavel.ServiceCloud.ServiceBase.ServiceBaseMessageDialog
{
    /// <summary>
    /// The window of a service's precondition check: while the service info is asked it shows progress,
    /// then the service's state, or why it can't be had, with links to the description, the internet
    /// options or a new online check. It closes itself when the service can be used.
    /// </summary>
    public class MessageDialog : Form
    {
        private readonly MessageDialogControl _control = new MessageDialogControl();
        private readonly MessageDialogViewModel _viewModel = new MessageDialogViewModel();
        private MessageType _messageType;
        private volatile bool _hideRequested;
        private readonly Thread _uiThread = Thread.CurrentThread;
        private readonly object _handleLock = new object();
        private bool _handleReady;
        private Action _pendingRefresh;

        public MessageDialog()
        {
            Text = "Tallatix CloudServices";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            _control.Dock = DockStyle.Fill;
            ClientSize = _control.Size;
            Controls.Add(_control);
            CancelButton = _control.CancelButton;
            _control.DataSource = _viewModel;
            _viewModel.ProceedButtonClick += (sender, e) => Finish(DialogResult.OK);
            _viewModel.AbortButtonClick += (sender, e) => Finish(DialogResult.Cancel);
            _viewModel.DescriptionLinkClick += (sender, e) => Raise(ShowServiceDescriptionEvent);
            _viewModel.HelpIconClick += (sender, e) => Raise(HelpIconClickedEvent);
            _viewModel.StateDescriptionLinkClick += (sender, e) =>
                Raise(_messageType == MessageType.ComputerOfflineFailed ? OfflineHandelRequestEvent : _messageType == MessageType.BusinessPlatformConnectionFailed ? InternetOptionDisplayEvent : ShowServiceDescriptionEvent);
        }

        public event EventHandler ShowServiceDescriptionEvent;

        public event EventHandler OfflineHandelRequestEvent;

        public event EventHandler InternetOptionDisplayEvent;

        public event EventHandler HelpIconClickedEvent;

        internal MessageDialogViewModel ViewModel
        {
            get { return _viewModel; }
        }

        public DialogResult ShowDialog(IntPtr parentHandle)
        {
            Control parent = parentHandle == IntPtr.Zero ? null : Control.FromHandle(parentHandle);
            return parent == null ? ShowDialog() : ShowDialog(parent);
        }

        /// <summary>
        /// Shows what the check has come to; callable from any thread.
        /// </summary>
        public void RefreshDialogContent(IServiceInfo serviceInfo, MessageType messageType)
        {
            if (Thread.CurrentThread != _uiThread)
            {
                Action refresh = () => RefreshDialogContent(serviceInfo, messageType);
                lock (_handleLock)
                {
                    if (!_handleReady)
                    {
                        // An answer that comes before the window is made is shown once it is (OnHandleCreated).
                        _pendingRefresh += refresh;
                        return;
                    }
                }
                BeginInvoke(refresh);
                return;
            }
            _messageType = messageType;
            if (messageType == MessageType.RequestServiceInfo)
            {
                _hideRequested = false;
            }
            _viewModel.Name = serviceInfo == null ? string.Empty : serviceInfo.Name;
            _viewModel.ServiceDescription = serviceInfo == null ? string.Empty : "Beschreibung des Dienstes";
            _viewModel.ServiceDescriptionLinkArea = new LinkArea(0, _viewModel.ServiceDescription.Length);
            _viewModel.ProgressBarVisible = messageType == MessageType.RequestServiceInfo;
            _viewModel.ProceedButtonVisible = serviceInfo != null && serviceInfo.CanUse && serviceInfo.IsSubscribed;
            switch (messageType)
            {
                case MessageType.RequestServiceInfo:
                    _viewModel.SetStateDescription(new LinkText("Die Service-Information wird ermittelt..."));
                    break;
                case MessageType.ServiceInfoReceived:
                    ILinkText state = serviceInfo == null ? new LinkText("Der Dienst ist für dieses Produkt nicht verfügbar.") : serviceInfo.StateDescription;
                    // A service info without a state text (none for its period) gets a plain one: the dialog says why
                    // it waits, and Mono's link label fails on an empty text under the mouse.
                    if (state == null || string.IsNullOrEmpty(state.Text))
                    {
                        state = new LinkText(serviceInfo.IsSubscribed ? "Der Dienst kann zurzeit nicht genutzt werden." : "Der Dienst ist nicht bestellt.");
                    }
                    _viewModel.SetStateDescription(state);
                    break;
                case MessageType.BusinessPlatformConnectionFailed:
                    _viewModel.SetStateDescription(Link("Der Server ist nicht erreichbar. Prüfen Sie die ", "Internetoptionen", "."));
                    break;
                case MessageType.ComputerOfflineFailed:
                    _viewModel.SetStateDescription(Link("Der Computer ist offline. ", "Erneut verbinden", ""));
                    break;
            }
            ReadBindings(_control);
        }

        // Mono's BindingSource passes no PropertyChanged of its single object on: the bound controls read the view
        // model again, else the dialog kept showing its first state.
        private static void ReadBindings(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    binding.ReadValue();
                }
                ReadBindings(control);
            }
        }

        /// <summary>
        /// Closes the dialog because the service can be used; callable from any thread.
        /// </summary>
        public void HideDialog()
        {
            _hideRequested = true;
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new Action(() => Finish(DialogResult.OK)));
            }
            else if (Visible)
            {
                Finish(DialogResult.OK);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Action pending;
            lock (_handleLock)
            {
                _handleReady = true;
                pending = _pendingRefresh;
                _pendingRefresh = null;
            }
            if (pending != null)
            {
                BeginInvoke(pending);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            lock (_handleLock)
            {
                _handleReady = false;
            }
            base.OnHandleDestroyed(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_hideRequested)
            {
                Finish(DialogResult.OK);
            }
        }

        private static ILinkText Link(string before, string link, string after)
        {
            var text = new LinkText(before + link + after);
            text.AddTextLink(before.Length, link.Length, link);
            return text;
        }

        private void Finish(DialogResult result)
        {
            DialogResult = result;
            if (Visible)
            {
                Hide();
            }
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
