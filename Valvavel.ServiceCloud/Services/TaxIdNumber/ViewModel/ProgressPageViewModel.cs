using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel
{
	/// <summary>
	/// Implements functionality of a <see cref="IProgressPageViewModel"/>.
	/// </summary>
	public class ProgressPageViewModel : ViewModelBase, IProgressPageViewModel
	{
		/// <summary>
		/// Both setters raise PropertyChanged only when the value actually changes, so assigning
		/// the same text does not refresh bound views.
		/// </summary>
		private string _progressHint;
		private string _progressRequestDescription;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProgressPageViewModel"/> class.
		/// </summary>
		public ProgressPageViewModel()
		{
		}

		/// <summary>
		/// Gets or sets the progress hint.
		/// </summary>
		/// <value>The progress hint.</value>
		public string ProgressHint
		{
			get
			{
				return _progressHint;
			}
			set
			{
				if (_progressHint == value)
				{
					return;
				}
				_progressHint = value;
				OnPropertyChanged("ProgressHint");
			}
		}

		/// <summary>
		/// Gets or sets the description of the running request.
		/// </summary>
		/// <value>The description of the running request.</value>
		public string ProgressRequestDescription
		{
			get
			{
				return _progressRequestDescription;
			}
			set
			{
				if (_progressRequestDescription == value)
				{
					return;
				}
				_progressRequestDescription = value;
				OnPropertyChanged("ProgressRequestDescription");
			}
		}
	}
}
