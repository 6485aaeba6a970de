/*
 * Hosts the tax ID request form, whose controls are bound in the designer to a BindingSource typed
 * as IRequestDataViewModel. Setting ViewModel puts the instance into that source, which raises
 * DataSourceChanged and subscribes to PropertyChanged for the visibility flags that are not
 * data-bound. Clicks and focus entry are forwarded to the view model.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    public partial class RequestDataEdit : UserControl
    {
        private IRequestDataViewModel _viewModel;


        public RequestDataEdit()
        {
            InitializeComponent();
        }


        public IRequestDataViewModel ViewModel
        {
            get { return _viewModel; }
            // Assigning null leaves the BindingSource on the previous instance while the getter
            // returns null.
            set
            {
                _viewModel = value;
                if (_viewModel != null)
                {
                    requestDataViewModelBindingSource.DataSource = _viewModel;
                }
            }
        }

        private void NoBindablePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ViewModel == null) return;
            if (e.PropertyName == "PageVisible") Visible = ViewModel.PageVisible;
            if (e.PropertyName == "CertificateButtonVisible")
            {
                buttonGetCertificate.Visible = ViewModel.CertificateButtonVisible;
                labelCertificateText.Visible = ViewModel.CertificateButtonVisible;
            }

            if (e.PropertyName == "MandatoryFieldInfoLabelVisible")
            {
                labelMandatoryFieldInfo.Visible = ViewModel.MandatoryFieldInfoLabelVisible;
            }
        }

        /// <summary>
        /// Entering any input field clears the previous check result shown in the state labels.
        /// </summary>
        private void ControlEnterCursor(object sender, System.EventArgs e)
        {
            ViewModel.ResetRequestResult();
        }

        private void BtnCheckTaxIdClick(object sender, System.EventArgs e)
        {
            ViewModel.CheckTaxIdNumber();
        }

        private void ButtonGetCertificateClick(object sender, System.EventArgs e)
        {
            ViewModel.OrderCertificationDocument();
        }

        private void RequestDataViewModelBindingSourceDataSourceChanged(object sender, System.EventArgs e)
        {
            var propertyNotifier = requestDataViewModelBindingSource.DataSource as INotifyPropertyChanged;
            if (propertyNotifier == null) return;
            // Removing before adding keeps one subscription if the same object is assigned again;
            // removing an absent handler has no effect.
            propertyNotifier.PropertyChanged -= NoBindablePropertyChanged;
            propertyNotifier.PropertyChanged += NoBindablePropertyChanged;
        }
    }
}
