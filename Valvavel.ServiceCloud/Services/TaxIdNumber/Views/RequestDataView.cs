/*
 * A user control that shows the data of a tax-id request by binding its labels to a view model
 * through the binding source, and toggles visibility of the page, the validation error text and
 * the certificate button from that model's change notifications. Setting ViewModel unhooks the old
 * model, then swaps the binding source's data source, whose DataSourceChanged handler hooks the
 * new one. The button click is passed on to the model.
 */
namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Views
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

    public partial class RequestDataView : UserControl
    {
        private IRequestDataViewModel _viewModel;

        public RequestDataView()
        {
            InitializeComponent();
        }

        public IRequestDataViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }

            set
            {
                var oldViewModel = _viewModel as INotifyPropertyChanged;
                if (oldViewModel != null)
                {
                    // Unhooking here stops a replaced model from still toggling this control's
                    // visibility.
                    oldViewModel.PropertyChanged -= NoBindablePropertyChanged;
                }

                _viewModel = value;

                // For null the binding source falls back to the interface type, as at design time.
                if (_viewModel != null)
                {
                    // Assigning the data source raises DataSourceChanged, which is where the new
                    // model's PropertyChanged gets hooked.
                    requestDataViewModelBindingSource.DataSource = ViewModel;
                }
                else
                {
                    requestDataViewModelBindingSource.DataSource = typeof(IRequestDataViewModel);
                }
            }
        }

        /// <summary>
        /// Handles only the three visibility properties that have no designer binding; every other
        /// property name is ignored here.
        /// </summary>
        private void NoBindablePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PageVisible")
            {
                Visible = ViewModel.PageVisible;
            }

            if (e.PropertyName == "ValidationErrorInfoTextVisible")
            {
                labelValidationErrorInfo.Visible = ViewModel.ValidationErrorInfoTextVisible;
            }

            if (e.PropertyName == "CertificateButtonVisible")
            {
                buttonGetCertificate.Visible = ViewModel.CertificateButtonVisible;
                labelCertificateText.Visible = ViewModel.CertificateButtonVisible;
            }
        }

        private void ButtonGetCertificateClick(object sender, EventArgs e)
        {
            ViewModel.OrderCertificationDocument();
        }

        private void RequestDataViewModelBindingSourceDataSourceChanged(object sender, EventArgs e)
        {
            var viewModel = requestDataViewModelBindingSource.DataSource as INotifyPropertyChanged;
            if (viewModel == null)
            {
                return;
            }

            // Removing before adding keeps a single subscription when the same model is assigned
            // again.
            viewModel.PropertyChanged -= NoBindablePropertyChanged;
            viewModel.PropertyChanged += NoBindablePropertyChanged;
        }
    }
}
