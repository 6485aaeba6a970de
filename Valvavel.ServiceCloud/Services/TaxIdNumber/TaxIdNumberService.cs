namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using Valvavel.Core.Diagnostics.Logging;
	using Valvavel.ServiceCloud.Core;
	using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;
	using Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel;
	using Valvavel.ServiceCloud.Services.TaxIdNumber.TaxIdNumberWebService;
	using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
	using Valvavel.ServiceCloud.Services.TaxIdNumber.Views;
	using Valvavel.ServiceCloud.Core.Policies;

	/// -------------------------------------------------------------------
	/// <summary>
	///   Implements the Tax Id Number ServiceCloud service
	/// </summary>
	/// -------------------------------------------------------------------
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Valvavel.ServiceCloud.Services.TaxIdNumberCore")]
	[Guid("A1C5598E-5A42-4242-8754-B89EA09CC11B")]
	[ComVisible(true)]
	public class TaxIdNumberService : IDisposable, ITaxIdNumberService, IService
	{
		// constants for Registry - enables to set registry key which disables certification request and therefore is faster.
    private const string DisableCertificationRequest = "DisableCertificationRequest";
    private const string DisableCertificationRequestTrue = "1";
    private const string DisableCertificationRequestFalse = "0";


		#region Fields

		// webservice url
    private const string _webServicePath = "http://scloud.example:8080/TaxIdNumber/TaxIdNumberServiceService";
    private IList<ILegalForm> _listLegalForm;

		// extended legal form of the tax id holder
    private string _legalFormExtended;

    private string _strHelpFilePath;

		// Service id
    private string _serviceId = "SIDN0024";

		// request and response data
    private RequestData _requestData = new RequestData();  
    private ResultData _resultData = new ResultData();

		// reference on the BusinessPlatform core component
    private IBusinessPlatform _businessPlatform;

		// web service proxy
    private TaxIdNumberServiceService _service;

		// flag stores if an async request is already running 
    private bool _requestIsRunning;

		// timer for timeout of the async request
    private readonly Timer _timeoutTimer = new Timer();

		// service logging
    private static readonly Logger _log = LogManager.GetCurrentClassLogger();

		// reference to the business objects
    private readonly Repository _repository;

		// Timeout for asynchronous methodcall
    private const int TIMEOUT_ASYNC = 15000;

		#endregion Fields

		#region Construction

		public TaxIdNumberService()
		{
			_repository = new Repository(this);
			// handling QualifiedRequestAsync Timeout
      _timeoutTimer.Tick += TimeoutTimerTick;
      _timeoutTimer.Interval = TIMEOUT_ASYNC;
		}

		/// <summary>
		///   Timeout handler of QualifiedRequestAsync OnTimeout 
		/// </summary>
		/// <param name="sender">The object which fires the event</param>
		/// <param name="e">The arguments for this event</param>
    private void TimeoutTimerTick(object sender, EventArgs e)
		{
			// stop timer
      _timeoutTimer.Enabled = false;
      _log.Info("QualifiedRequestAsync timeout after " + _timeoutTimer.Interval + "msec");
      CancelQualifiedRequestAsync();
		}
		#endregion Construction

		#region Events 

		/// <summary>
		///   Event is fired if a async request is completed
		/// </summary>
		public event EventHandler RequestCompleted;

		/// <summary>
		///   Raises the RequestCompleted event
		/// </summary>
    protected void OnRequestCompleted()
		{
			EventHandler handler = RequestCompleted;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		///   Event is fired if a async request has failed
		/// </summary>
		public event EventHandler<ErrorEventArgs> RequestError;

		/// <summary>
		///   Raises the RequestError event
		/// </summary>
		/// <param name="args">Arguments for the event.</param>
    protected void OnRequestError(ErrorEventArgs args)
		{
			EventHandler<ErrorEventArgs> handler = RequestError;
			if (handler != null)
			{
				handler(this, args);
			}
		}
		#endregion Events

		#region Web Service Implementation

		private TaxIdNumberServiceService TaxIdWebService
		{
			get
			{
				if (_service == null)
				{
					var service = new TaxIdNumberServiceService();
					try
					{
						service.Timeout = TIMEOUT_ASYNC;
						if (!this.BusinessPlatform.IsConnected)
						{				
							_log.Info("BusinessPlatform is not connected");
							
							var error = new ErrorEventArgs(ErrorCode.ConnectFailure);
							OnRequestError(error);
							return null;
						}
						_service = WebServiceConfigurator.Configure(service, this.BusinessPlatform);
				  
					  SetServiceUrl(_service);
            _service.qualifiedRequestCompleted -= this.QualifiedRequestCompleted;
            _service.qualifiedRequestCompleted += this.QualifiedRequestCompleted;
					}
					finally
					{
						if (service != null && !ReferenceEquals(service, _service))
						{
							service.Dispose();
						}
					}
				}
				return _service;
			}
		}

    private void SetServiceUrl(TaxIdNumberServiceService service)
    {
      // check URL and set it
      if (this.BusinessPlatform != null && this.BusinessPlatform.BasicCommandUrl != null)
      {
        IServiceInfo serviceInfo = this.ServiceInfo;

        if (serviceInfo == null || serviceInfo.WebServiceUrl == null ||
          string.IsNullOrEmpty(serviceInfo.WebServiceUrl.OriginalString))
        {
          service.Url = new Uri(this.BusinessPlatform.BasicCommandUrl,
            _webServicePath).ToString();
        }
        else
        {
          service.Url = serviceInfo.WebServiceUrl.OriginalString;
        }
      }
    }

		#endregion Web Service Implementation

		#region Contracts

		/// <summary>
		///   Gets or sets the instance of the BusinessPlatform
		/// </summary>
		public IBusinessPlatform BusinessPlatform
		{
			get
			{
				if (_businessPlatform == null)
				{
					_businessPlatform = ServiceCloudKernel.GetService<IBusinessPlatform>();
				}
				return _businessPlatform;
			}
			set
			{
				_businessPlatform = value;
			}
		}

		/// <summary>
		///   Gets or sets the service's id
		/// </summary>
		public string Id
		{
			get { return _serviceId; }
			set { _serviceId = value; }
		}

		/// <summary>
		///   Gets the service info from the BusinessPlatform
		/// </summary>
		public IServiceInfo ServiceInfo
		{
			get
			{
				try
				{
					return this.BusinessPlatform.GetServiceInfo(_serviceId);
				}
				catch (ServiceCloudException ex)
				{
          _log.Info("GetServiceInfo throws a ServiceCloudException: " + ex.Message);
         
					var error = new ErrorEventArgs(ErrorCode.ConnectFailure);
					OnRequestError(error);
					return null;
				}
			}
		}

		/// <summary>
		///   Gets the status text from the BusinessPlatform
		/// </summary>
		public ILinkText StatusText
		{
			get
			{
        this.BusinessPlatform.RefreshOnlineState();

        if (this.BusinessPlatform.OnlineState != OnlineState.Loggedin)
				{
					// login error
          return this.BusinessPlatform.OnlineStateText;
				}
				// okay
        IServiceInfo serviceInfo = this.ServiceInfo;
        if (serviceInfo == null)
        {
          return this.BusinessPlatform.OnlineStateText;
        }
        return serviceInfo.StateDescription;
			}
		}

		/// <summary>
		///   Requests the online service via cloud connection.
		/// </summary>
		/// <returns>
		///   result state of the transaction
		/// </returns>
		public TaxIdResultCode SimpleRequest()
		{
			_log.Info("SimpleRequest inquired...");
			var taxIdResultCode = QualifiedRequest();
			_log.Info("SimpleRequest returns with TaxIdResultCode:" + taxIdResultCode);
			return taxIdResultCode;
		}

		/// <summary>
		///   Extenden request online service via cloud connection.
		/// </summary>
		/// <returns>
		///   result state of the transaction
		/// </returns>
		public TaxIdResultCode QualifiedRequest()
		{
			_log.Info("QualifiedRequest inquired...");

      TaxIdNumberServiceService taxIdWebService = this.TaxIdWebService;
			if (taxIdWebService != null)
			{
				bool doPrint = this.Print;

        string regValue = Repository.ReadRegistry(DisableCertificationRequest);
				if (regValue.Equals(DisableCertificationRequestTrue))
        {
					doPrint = false;
        }

				string companyName = this.CompanyName;
				if (!string.IsNullOrEmpty(this.CompanyName) && !string.IsNullOrEmpty(this.LegalFormShort))
				{
					if (!this.CompanyName.Contains(string.Format(System.Globalization.CultureInfo.InvariantCulture, " {0}", this.LegalFormShort)))
					{
						companyName = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", this.CompanyName, this.LegalFormShort);
					}
				}
			

				taxIdResponse serverResponse = taxIdWebService.qualifiedRequest(
																						this.OwnTaxId,
																						this.RequestTaxId,
																						companyName,
																						this.City,
																						this.ZipCode,
																						this.Street,
																						doPrint);
				if (serverResponse == null)
				{
					return TaxIdResultCode.RequestNotPossible;
				}
				ResponseMapper(serverResponse);
				_log.Info("QualifiedRequest returns with TaxIdResultCode:" + this.ResultCode);
				
				return this.ResultCode;
			}
      _log.Info("QualifiedRequest returns with TaxIdResultCode:" + TaxIdResultCode.InvalidUserCredentials);
			return TaxIdResultCode.InvalidUserCredentials;
		}

		/// <summary>
		///   Notifies on completion of an asynchronous qualifiedRequest
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The event arguments information
		/// </param>
		private void QualifiedRequestCompleted(object sender, qualifiedRequestCompletedEventArgs e)
		{
			
			var errorEventArgs = new ErrorEventArgs(ErrorCode.UnknownError);
			try
			{
				// Stop timeout timer
				_timeoutTimer.Enabled = false;
				RequestIsRunning = false;

				// error or canceled
				if (e.Cancelled)
				{
					return;
				}

				taxIdResponse serverResponse = e.Result;
				if (serverResponse != null)
				{
					ResponseMapper(serverResponse);
					_log.Info("QualifiedRequestAsync Completed with TaxIdResultCode:" + serverResponse.resultCode);
					OnRequestCompleted();
				}
				else
				{

          _log.Info("QualifiedRequestAsync Completed with response == null");
					
					OnRequestError(errorEventArgs);
				}
			}
			catch (InvalidOperationException ex)
			{
        _log.Info("InvalidOperationException in QualifiedRequestCompleted:" + ex.Message);
				errorEventArgs.ErrorDescription = ex.Message;
				OnRequestError(errorEventArgs);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
        _log.Info("TargetInvocationException in QualifiedRequestCompleted: " + ex.Message + ex.StackTrace);
				for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
				{
          _log.Info("TargetInvocationException - InnerException: " + inner.Message);
				}
				errorEventArgs.Error = ErrorCode.Offline;
				errorEventArgs.ErrorDescription = ex.Message;
				OnRequestError(errorEventArgs);
			}
		}
		
		#endregion Contracts

    #region service manager

    private void RefreshServiceInfo()
    {
			this.BusinessPlatform.GetAvailableServices(true);
    }

    /// <summary>
    /// The window of the Business platform is opend in the portal mode.
    /// </summary>
    /// <param name="wndHandle">The handle of the owner window</param>
		internal void ShowServiceInfoPortal(IntPtr wndHandle)
		{
			_log.Info("ShowServiceInfoPortal");
			try
			{
				this.BusinessPlatform.ShowUI(wndHandle, this.Id, Valvavel.ServiceCloud.Core.DialogType.Portal, false);
			}
			catch (Valvavel.ServiceCloud.Core.ServiceCloudException ex)
			{
        _log.Info("BusinessPlatform.ShowUI throws a ServiceCloudException: " + ex.Message);
				var error = new ErrorEventArgs(ErrorCode.ConnectFailure);
				OnRequestError(error);
			}

		}
		
    /// <summary>
    /// If a user tryed to use a service without Account or without any subscription,
    /// the service call C++ callback ClickOnBusinessPlatform. The Business platform shows a dialog
		/// If a subscription is made a login is necessary. Usage prevention has NoUserAccount
    /// </summary>
		internal void CreateAccountOrSubscribeService()
		{
			_log.Info("CreateAccountOrSubscribeService: Calls ServiceInfo.MakeServiceUsable");
			try
			{
				this.BusinessPlatform.ShowUI(IntPtr.Zero, this.Id, Valvavel.ServiceCloud.Core.DialogType.Portal, true);
			}
			catch (Valvavel.ServiceCloud.Core.ServiceCloudException ex)
			{
        _log.Info("BusinessPlatform.ShowUI throws a ServiceCloudException: " + ex.Message);
				var error = new ErrorEventArgs(ErrorCode.ConnectFailure);
				OnRequestError(error);
			}
		}

		#endregion service manger

		#region Methods

		/// <summary>
		///   Gets or sets a value indicating whether request is running.
		/// </summary>
		/// <value>
		/// <c>true</c> if request is running; otherwise, <c>false</c>.
		/// </value>
		internal bool RequestIsRunning
		{
			get
			{
				return _requestIsRunning;
			}
			private set
			{
				if (value == _requestIsRunning)
				{
					return;
				}
				_requestIsRunning = value;
			}
		}

		/// <summary>
		///   Gets or sets whether the service is usable.
		/// </summary>
		/// <returns>True if enabled, False if not</returns>
		internal bool IsServiceUsable()
		{
			ErrorEventArgs error = new ErrorEventArgs(ErrorCode.UnknownError);

			try
			{
        TaxIdNumberServiceService taxIdWebService = this.TaxIdWebService;
				if (taxIdWebService != null)
				{
					// refresh Service Infos in the BusinessPlatform
          RefreshServiceInfo();

					IServiceInfo serviceInfo = this.ServiceInfo;
					if (serviceInfo != null)
					{
						if (!serviceInfo.IsServiceUsable())
						{
							if ((serviceInfo.UsagePrevention & Valvavel.ServiceCloud.Core.UsagePrevention.NotSubscribed) ==
								Valvavel.ServiceCloud.Core.UsagePrevention.NotSubscribed)
							{
								_log.Info("IsServiceUsable:ServiceInfo.UsagePrevention=NotSubscribed");

								error.Error = ErrorCode.ServiceNoAccount;
								error.ErrorDescription = serviceInfo.StateDescription.Text;
							}					
							else if (serviceInfo.UsagePeriod == Valvavel.ServiceCloud.Core.UsagePeriod.Expired)
							{
								_log.Info("IsServiceUsable:ServiceInfo.UsagePeriod=Expired");
								error.Error = ErrorCode.ServiceExpired;
								error.ErrorDescription = serviceInfo.StateDescription.Text;
							}

							OnRequestError(error);
							return false;
						}
						else
						{
              if (serviceInfo.UsagePeriod == Valvavel.ServiceCloud.Core.UsagePeriod.GracePeriod)
              {
                _log.Info("IsServiceUsable:UsagePeriod=GracePeriod");
                error.Error = ErrorCode.ServiceGracePeriod;
                error.ErrorDescription = serviceInfo.StateDescription.Text;
                OnRequestError(error);
                return false;
              }
              else
              {
                _log.Info("IsServiceUsable:Yes");
                return true;
              }
						}
					}
				}
			}
			catch (Valvavel.ServiceCloud.Core.ServiceCloudException ex)
			{
        _log.Info("IsServiceUsable - BusinessPlatform throws a ServiceCloudException: " + ex.Message);
				error.Error = ErrorCode.Offline;
				error.ErrorDescription = ex.Message;
				OnRequestError(error);
			}
			return false;
		}

		/// <summary>
		///   Extended request online service via cloud connection asynchron.
		/// </summary>
		internal void QualifiedRequestAsync()
		{
			_log.Info("QualifiedRequestAsync inquired...");

      TaxIdNumberServiceService taxIdWebService = this.TaxIdWebService;
			if (taxIdWebService != null)
			{
				bool doPrint = this.Print;

        string regValue = Repository.ReadRegistry(DisableCertificationRequest);
				if (regValue.Equals(DisableCertificationRequestTrue))
        {
					doPrint = false;
        }

				string companyName = this.CompanyName;
				if (!string.IsNullOrEmpty(this.CompanyName) && !string.IsNullOrEmpty(this.LegalFormShort))
				{
					if (!this.CompanyName.Contains(string.Format(System.Globalization.CultureInfo.InvariantCulture, " {0}", this.LegalFormShort)))
            {
              companyName = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", this.CompanyName, this.LegalFormShort);
            }
				}

				taxIdWebService.qualifiedRequestAsync(
				this.OwnTaxId,
				this.RequestTaxId,
        companyName,
				this.City,
				this.ZipCode,
				this.Street,
				doPrint);
				// start timeout timer
				_timeoutTimer.Enabled = true;
				RequestIsRunning = true;
			}
		}

		/// <summary>
		///   Aborts the internal request.
		/// </summary>
		internal void CancelQualifiedRequestAsync()
		{
			_log.Info("Cancel QualifiedRequestAsync");

			// only if request is running
			if (RequestIsRunning)
			{
        TaxIdNumberServiceService taxIdWebService = this.TaxIdWebService;
				if (taxIdWebService != null)
				{
					// aborts the request, works not always
          taxIdWebService.CancelAsync(null);

					RequestIsRunning = false;

					var error = new ErrorEventArgs(ErrorCode.Timeout);
					OnRequestError(error);
				}
			}
		}

		/// <summary>
		///   Handles the response info from the webservice - re-maps them to local properties
		/// </summary>
		/// <param name="serverResponse">The server response - taxIdResponse</param>
		private void ResponseMapper(taxIdResponse serverResponse)
		{
			// response:
			OwnTaxId = serverResponse.ownTaxId;
			RequestTaxId = serverResponse.requestedTaxId;
			CompanyName = this.CompanyName;
			Street = serverResponse.street;
			City = serverResponse.city;
			ZipCode = serverResponse.zipCode;
			// add resultcode since dataset is 200 to 299, port interface stays 0 to 99
			ResultCode = (TaxIdResultCode) serverResponse.resultCode + 200;
			ResultCodeDescripton = serverResponse.resultCodeDescription;
			ResultRequestDate = serverResponse.date;
			ResultRequestTime = serverResponse.time;
			// +1 since the value of "TaxIdResultFieldState.StateNotChecked" = 1
			ResultCompanyName = (TaxIdResultFieldState)(serverResponse.nameState + 1);
			ResultStreet = (TaxIdResultFieldState)(serverResponse.streetState + 1);
			ResultZipCode = (TaxIdResultFieldState)(serverResponse.zipCodeState + 1);     
			ResultCity = (TaxIdResultFieldState)(serverResponse.cityState + 1);
			ResultValidFromDate = serverResponse.validFrom;
			ResultValidUntilDate = serverResponse.validUntil;

			// we need to check the registry once again since the webservice result contains the registry info
			string regValue = Repository.ReadRegistry(DisableCertificationRequest);
			if (regValue.Equals(DisableCertificationRequestTrue) && Print)
			{
				ResultPrint = true;
			}
			else
			{
				ResultPrint = serverResponse.print;
			}
		}

		#endregion Methods
		#region Public Methods

		/// <summary>
		///   Disposes all resources used by the instance
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		///   Disposes all resources used by the instance
		/// </summary>
		/// <param name="disposing">
		///   True if called from Dispose(void), false if called from the finalizer.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_timeoutTimer != null)
				{
					_timeoutTimer.Dispose();
				}
			}
		}

		/// <summary>
		///   Checks the structure of the tax identification number. The check has to be executed with prior to the request.
		/// </summary>
		/// <param name="taxIdNumber">defines the given tax id number.</param>
		/// <returns>
		/// Returns with result set of TaxIdNumberStructureCheck.
		/// </returns>
		public TaxIdStructureCheckResult CheckTaxIdNumberStructure(string taxIdNumber)
		{
			return Helper.CheckTaxIdNotation(taxIdNumber);
		}
		/// <summary>
		///   Gets the list of LEGAL FORMS based on the country provided.
		/// </summary>
		/// <param name="countryIndicator">The country indicator: DES, DFR, DUK, DIT, DSP</param>
		/// <returns>String list of the list of legal forms read from the XML file</returns>
		public IList<string> GetCountryLegalForms(string countryIndicator)
		{
      List<string> listOfLegalForms = new List<string>();
			_listLegalForm = Helper.ReadCountryLegalForm(countryIndicator);

			foreach (LegalForm listLegalForm in _listLegalForm)
			{
				listOfLegalForms.Add(listLegalForm.DisplayName);
			}
			return listOfLegalForms;
		}

		/// <summary>
		///   Gets the XML based list of LEGAL FORMS based on the country provided.
		/// </summary>
		/// <param name="countryIndicator">The country indicator: DES, DFR, DUK, DIT, DSP</param>
		/// <returns>string xml</returns>
		public string GetCountryLegalFormsXml(string countryIndicator)
		{
      return Helper.ReadCountryLegalFormsXml(countryIndicator);
		}
		/// <summary>
		/// Shows the Tax Id number online service dialog windows
		/// </summary>
		/// <param name="winParent">The win parent where the dialog sets as owner.</param>
		/// <param name="viewMode">The view mode.</param>
		/// <returns>The result of the dialog</returns>
		private TaxIdDialogMode _wizardMode;
		public TaxIdDialogMode WizardMode
		{
			get
			{
				return _wizardMode;
			}
		}

	 
		public TaxIdDialogResult Show(IntPtr winParent, TaxIdDialogMode viewMode)
		{
			_log.Info("Show TaxIdDialog, Mode:" + viewMode);
			this.ResultData = new ResultData();
			_wizardMode = viewMode;

			TaxIdDialogResult result;
			using (MainViewModel viewModel = new MainViewModel(_repository))
			{
				MainView view = new MainView();
				try
				{
					IWin32Window win = null;
					if (winParent != IntPtr.Zero)
					{
						win = new WindowWrapper(winParent);
					}

					view.ViewModel = viewModel;
					view.ShowDialog(win);
					result = viewModel.WizardResult;
				}
				finally
				{
					if (view != null)
					{
            view.Dispose();
					}
				}
			}
			_log.Info("TaxIdDialog returns TaxIdDialogResult:" + result);
			return result;
		}

		/// <summary>
		///   Gets or sets the path where the help file start page is located.
		/// </summary>
		/// <value>
		///   The path where the help file start page is located.
		/// </value>
		public string HelpFilePath
		{
			get { return _strHelpFilePath; } 
			set { _strHelpFilePath = value; }
		}
		#endregion Public Methods

		#region Fields
		/// <summary>
		///   Gets or sets the own tax id for the request.
		/// </summary>
		/// <value>
		/// The own tax id.
		/// </value>
		public string OwnTaxId
		{
			get
			{
				return _requestData.OwnTaxId;
			}
			set
			{
				_requestData.OwnTaxId = value;
			}
		}

		/// <summary>
		///   Gets or sets the tax id for the request.
		/// </summary>
		/// <value>
		///   The tax id.
		/// </value>
		public string RequestTaxId
		{
			get
			{
				return _requestData.RequestTaxId;
			}
			set
			{
				_requestData.RequestTaxId = value;
			}
		}

		/// <summary>
		///   Gets or sets the company name for the tax id holder.
		/// </summary>
		/// <value>
		/// The company name of the tax id holder.
		/// </value>
		public string CompanyName
		{
			get
			{
				return _requestData.CompanyName;
			}
			set
			{
				_requestData.CompanyName = value;
			}
		}

		/// <summary>
		///   Gets or sets the city for the tax id holder.
		/// </summary>
		/// <value>
		///   The city of the tax id holder.
		/// </value>
		public string City
		{
			get
			{
				return _requestData.City;
			}
			set
			{
				_requestData.City = value;
			}
		}

		/// <summary>
		///   Gets or sets the legal form in form of the Abbreviated Legal Form ID's from INK web site.
		/// </summary>
		/// <value>
		///   The legal form of the tax id holder.
		/// </value>
		public string LegalFormShort
		{
			get
			{
				return _requestData.LegalForm;
			}
			set
			{
				_requestData.LegalForm = value;
			}
		}
		/// <summary>
		///   Gets or sets the legal form in its extended form.
		/// </summary>
		/// <value>
		///   The legal form of the tax id holder.
		/// </value>
		/// <remarks>
		///   This should be the legal form that has been retrieved
		///   from the <c>GetCountryLegalForms</c> method.
		/// </remarks>
		public string LegalFormExtended
		{
			get
			{
				return _legalFormExtended;
			}
			set
			{
				_legalFormExtended = value;
			}
		}
		/// <summary>
		///   Gets or sets the street for the tax id holder.
		/// </summary>
		/// <value>
		///   The street of the tax id holder.
		/// </value>
		public string Street
		{
			get
			{
				return _requestData.Street;
			}
			set
			{
				_requestData.Street = value;
			}
		}

		/// <summary>
		///   Gets or sets the zip code for the tax id holder.
		/// </summary>
		/// <value>
		///   The zip code of the tax id holder
		/// </value>
		public string ZipCode
		{
			get
			{
				return _requestData.ZipCode;
			}
			set
			{
				_requestData.ZipCode = value;
			}
		}

		/// <summary>
		///   Gets or sets a value indicating whether the response has to be printed.
		/// </summary>
		/// <value>
		///   <see langword="true"/> if the response has to be printed; otherwise, <see langword="false"/>.
		/// </value>
		public bool Print
		{
			get
			{
				return _requestData.Print;
			}
			set
			{
				_requestData.Print = value;
			}
		}

		/// <summary>
		///   Gets or sets the internal request.
		/// </summary>
		/// <value>The request data.</value>
		internal RequestData RequestData
		{
			get
			{
				return _requestData;
			}
			set
			{
				_requestData = value;
			}
		}

		/// <summary>
		///   Gets or sets the internal result.
		/// </summary>
		/// <value>The result data.</value>
		internal ResultData ResultData
		{
			get
			{
				return _resultData;
			}
			set
			{
				_resultData = value;
			}
		}

		/// <summary>
		/// Gets or sets the result request date.
		/// </summary>
		/// <value>The result request date.</value>
		public DateTime ResultRequestDate
		{
			get
			{
				return _resultData.ResultRequestDate;
			}
			private set
			{
				_resultData.ResultRequestDate = value;
			}
		}

		/// <summary>
		/// Gets or sets the result request time.
		/// </summary>
		/// <value>The result request time.</value>
		public DateTime ResultRequestTime
		{
			get
			{
				return _resultData.ResultRequestTime;
			}
			private set
			{
				_resultData.ResultRequestTime = value;
			}
		}

		/// <summary>
		///   Gets or sets the result code.
		/// </summary>
		/// <value>
		///   The result code.
		/// </value>
		public TaxIdResultCode ResultCode
		{
			get
			{
				return _resultData.ResultCode;
			}
			private set
			{
				_resultData.ResultCode = value;
			}
		}

		/// <summary>
		///   Gets a short description of the result code.
		/// </summary>
		/// <value>
		///   The result code description.
		/// </value>
		public string ResultCodeDescripton
		{
			get
			{
				return _resultData.ResultCodeDescription;
			}
			private set
			{
				_resultData.ResultCodeDescription = value;
			}
		}

		/// <summary>
		///   Gets or sets the result state for the company name.
		/// </summary>
		/// <value>
		///   The result state for the company name.
		/// </value>
		public TaxIdResultFieldState ResultCompanyName
		{
			get
			{
				return _resultData.ResultCompanyName;
			}
			private set
			{
				_resultData.ResultCompanyName = value;
			}
		}

		/// <summary>
		///   Gets or sets the result state for the street.
		/// </summary>
		/// <value>
		///   The result state for the street.
		/// </value>
		public TaxIdResultFieldState ResultStreet
		{
			get
			{
				return _resultData.ResultStreet;
			}
			private set
			{
				_resultData.ResultStreet = value;
			}
		}

		/// <summary>
		///   Gets or sets the result state for the city.
		/// </summary>
		/// <value>
		///   The result state for the city.
		/// </value>
		public TaxIdResultFieldState ResultCity
		{
			get
			{
				return _resultData.ResultCity;
			}
			private set
			{
				_resultData.ResultCity = value;
			}
		}

		/// <summary>
		///   Gets or sets the result state for the zipcode.
		/// </summary>
		/// <value>
		///   The result state for the zipcode.
		/// </value>
		public TaxIdResultFieldState ResultZipCode
		{
			get
			{
				return _resultData.ResultZipCode;
			}
			private set
			{
				_resultData.ResultZipCode = value;
			}
		}

		/// <summary>
		///   Gets or sets the result valid from date.
		/// </summary>
		/// <value>
		///   The result valid from date.
		/// </value>
		public DateTime ResultValidFromDate
		{
			get
			{
				return this._resultData.ResultValidFromDate;
			}
			private set
			{
				this._resultData.ResultValidFromDate = value;
			}
		}

		/// <summary>
		///   Gets or sets the result valid till date.
		/// </summary>
		/// <value>
		///   The result valid till date.
		/// </value>
		public DateTime ResultValidUntilDate
		{
			get
			{
				return this._resultData.ResultValidUntilDate;
			}
			private set
			{
				this._resultData.ResultValidUntilDate = value;
			}
		}

		/// <summary>
		///   Gets or sets a value indicating whether the response has to be printed.
		/// </summary>
		/// <value>
		///   <see langword="true"/> if the response has to be printed; otherwise, <see langword="false"/>.
		/// </value>
		public bool ResultPrint
		{
			get
			{
				return _resultData.ResultPrint;
			}
			private set
			{
				_resultData.ResultPrint = value;
			}
		}
		#endregion Fields
	}
}
