using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Core;

namespace Valvavel.ServiceCloud.ServiceBase.ServiceBaseMessageDialog
{
    /// <summary>
    /// Texts and states of the message dialog (bound by MessageDialogControl); its clicks go to the dialog.
    /// </summary>
    public class MessageDialogViewModel : INotifyPropertyChanged
    {
        private string _name;
        private string _serviceDescription;
        private LinkArea _serviceDescriptionLinkArea;
        private string _serviceStateDescription;
        private LinkArea _serviceStateDescriptionLinkArea;
        private bool _proceedButtonVisible;
        private bool _progressBarVisible;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler ProceedButtonClick;

        public event EventHandler AbortButtonClick;

        public event EventHandler DescriptionLinkClick;

        public event EventHandler StateDescriptionLinkClick;

        public event EventHandler HelpIconClick;

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value, "Name"); }
        }

        public string ServiceDescription
        {
            get { return _serviceDescription; }
            set { Set(ref _serviceDescription, value, "ServiceDescription"); }
        }

        public LinkArea ServiceDescriptionLinkArea
        {
            get { return _serviceDescriptionLinkArea; }
            set { Set(ref _serviceDescriptionLinkArea, value, "ServiceDescriptionLinkArea"); }
        }

        public string ServiceStateDescription
        {
            get { return _serviceStateDescription; }
            set { Set(ref _serviceStateDescription, value, "ServiceStateDescription"); }
        }

        public LinkArea ServiceStateDescriptionLinkArea
        {
            get { return _serviceStateDescriptionLinkArea; }
            set { Set(ref _serviceStateDescriptionLinkArea, value, "ServiceStateDescriptionLinkArea"); }
        }

        public bool ProceedButtonVisible
        {
            get { return _proceedButtonVisible; }
            set { Set(ref _proceedButtonVisible, value, "ProceedButtonVisible"); }
        }

        public bool ProgressBarVisible
        {
            get { return _progressBarVisible; }
            set { Set(ref _progressBarVisible, value, "ProgressBarVisible"); }
        }

        /// <summary>
        /// Shows a state text; its first link becomes the clickable area.
        /// </summary>
        public void SetStateDescription(ILinkText text)
        {
            ServiceStateDescription = text == null ? string.Empty : text.Text;
            ITextLink link = text == null || text.Links == null ? null : text.Links.FirstOrDefault();
            ServiceStateDescriptionLinkArea = link == null ? new LinkArea(0, 0) : new LinkArea(link.Start, link.Length);
        }

        public void OnProceedButtonClick(object sender, EventArgs e)
        {
            Raise(ProceedButtonClick, sender, e);
        }

        public void OnAbortButtonClick(object sender, EventArgs e)
        {
            Raise(AbortButtonClick, sender, e);
        }

        public void OnDescriptionLinkClick(object sender, EventArgs e)
        {
            Raise(DescriptionLinkClick, sender, e);
        }

        public void OnStateDescriptionLinkClick(object sender, EventArgs e)
        {
            Raise(StateDescriptionLinkClick, sender, e);
        }

        public void OnHelpIconClick(object sender, EventArgs e)
        {
            Raise(HelpIconClick, sender, e);
        }

        private static void Raise(EventHandler handler, object sender, EventArgs e)
        {
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            field = value;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
