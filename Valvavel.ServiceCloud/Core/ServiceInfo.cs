using System;
using System.Text;
using System.Globalization;
using Valvavel.ServiceCloud.Core.WebServices;
using Valvavel.Core.Diagnostics.Logging;
using Tallatix.Common.Exceptions;

namespace Valvavel.ServiceCloud.Core
{
	/// <summary>
	///     The class provides accessors to service information in general. Hereby its task is to
	///     offer a handy wrapper class of type Valvavel.ServiceCloud.Core.WebServices.ServiceInfo. This
	///     web service class will be used at proxy level by Valvavel.ServiceCloud.Core.Client.ServiceHandler
	///     to provide access to general information of ServiceCloud-based services.
	/// </summary>
	public class ServiceInfo : IServiceInfo
	{
		/// Creates a ServiceInfo.
		public ServiceInfo()
		{
			this._name = Valvavel.ServiceCloud.Core.Environment.UnknownServiceName;
			this._id = Valvavel.ServiceCloud.Core.Environment.UnknownServiceId;
			this._canUse = false;
			this._isSubscribed = false;
			this._usagePeriod = UsagePeriod.None;
			this._description = Valvavel.ServiceCloud.Core.Environment.UnknownServiceDescription;
			this._stateDescription = Valvavel.ServiceCloud.Core.Environment.UnknownServiceDescription;
			this._costMode = CostMode.CostFree;
			this._introductionPhaseUntilSpecified = false;
			this._usageRequirements = UsageRequirements.None;
			this._usagePrevention = UsagePrevention.ServiceWithoutSubscription;
			this._receivedTimetamp = DateTime.MinValue;
			this._businessPlatform = null;
		}

		/// Creates a ServiceInfo.
		/// <param name="info">object to hold service information</param>
		public ServiceInfo(WebServices.serviceInfo info)
		{
			// Every date defaults before the null check, so an unspecified date stays open-ended:
			// null for the start and DateTime.MaxValue for the others.
			_availableFromDate = null;
			_expirationDate = _availableUntilDate = _introductionPhaseUntilDate = DateTime.MaxValue;

			// A null info throws ArgumentException rather than ArgumentNullException.
			if (info == null)
			{
				throw new ArgumentException("The constructor's parameter of class ServiceInfo is null");
			}

			_name = info.Name;
			_id = info.Id;
			_description = info.Description;
			_stateDescription = info.StatusDescription;
			_canUse = info.canUse;
			_isSubscribed = info.isSubscribed;
			_requiredAccountState = CloudConvert.ConvertToAccountState(info.RequiredAccountState);
			_usageRequirements = CloudConvert.FlaggedConvertToUsageRequirements(info.UsageRequirements);
			_introductionPhaseUntilSpecified = info.IntroductionPhaseUntilSpecified;

			// Each optional field is copied only when its Specified flag is set, so an unset flag
			// keeps the default above.
			if (info.IntroductionPhaseUntilSpecified)
			{
				_introductionPhaseUntilDate = info.IntroductionPhaseUntil;
			}
			// An unspecified cost mode keeps default(CostMode), and the usage period keeps None,
			// which leaves UsagePeriod to work it out from the dates.
			if (info.CostModeSpecified)
			{
				_costMode = info.CostMode;
			}
			if (info.AvailableFromSpecified)
			{
				_availableFromDate = info.AvailableFrom;
			}
			if (info.AvailableToSpecified)
			{
				_availableUntilDate = info.AvailableTo;
			}
			if (info.ExpirationDateSpecified)
			{
				_expirationDate = info.ExpirationDate;
			}
			if (info.UsagePeriodSpecified)
			{
				_usagePeriod = CloudConvert.ConvertToUsagePeriod(info.UsagePeriod);
			}
			_version = Convert.ToString(info.Version, CultureInfo.CurrentCulture);
			// A URL that fails to parse leaves its field null; the checks below log it, and
			// nothing is thrown.
			Uri.TryCreate(info.WebServiceUrl, UriKind.Absolute, out _webServiceUrl);
			Uri.TryCreate(info.DescriptionUrl, UriKind.Absolute, out _descriptionUrl);
			Uri.TryCreate(info.RegistrationUrl, UriKind.Absolute, out _subscribeServiceUrl);
			Uri.TryCreate(info.OutOfServiceUrl, UriKind.Absolute, out _outOfServiceUrl);
			Uri.TryCreate(info.ServiceUsageUrl, UriKind.Absolute, out _serviceUsageUrl);
			// Empty or null strings are expected and are not logged; only non-empty text that
			// failed to parse is.
			if (info.WebServiceUrl != null && !string.IsNullOrEmpty(info.WebServiceUrl) && _webServiceUrl == null)
			{
				_log.Error(string.Format(CultureInfo.CurrentCulture, "info.WebServiceUrl = '{0}' could not be converted to instance of Uri-class",
					info.WebServiceUrl));
			}
			if (info.DescriptionUrl != null && !string.IsNullOrEmpty(info.DescriptionUrl) && _descriptionUrl == null)
			{
				_log.Error(string.Format(CultureInfo.CurrentCulture, "info.DescriptionUrl = '{0}' could not be converted to instance of Uri-class",
					info.DescriptionUrl));
			}
			if (info.RegistrationUrl != null && !string.IsNullOrEmpty(info.RegistrationUrl) && _subscribeServiceUrl == null)
			{
				_log.Error(string.Format(CultureInfo.CurrentCulture, "info.RegistrationUrl = '{0}' could not be converted to instance of Uri-class",
					info.RegistrationUrl));
			}
			if (info.OutOfServiceUrl != null && !string.IsNullOrEmpty(info.OutOfServiceUrl) && _outOfServiceUrl == null)
			{
				_log.Error(string.Format(CultureInfo.CurrentCulture, "info.OutOfServiceUrl = '{0}' could not be converted to instance of Uri-class",
					info.OutOfServiceUrl));
			}
			if (info.ServiceUsageUrl != null && !string.IsNullOrEmpty(info.ServiceUsageUrl) && _serviceUsageUrl == null)
			{
				_log.Error(string.Format(CultureInfo.CurrentCulture, "info.ServiceUsageUrl = '{0}' could not be converted to instance of Uri-class",
					info.ServiceUsageUrl));
			}
			// Any failure to resolve the service center URL falls back to a fixed address, so
			// GetUrl(ServicesCenter) never returns null here.
			try
			{
				_serviceCenterUrl = Valvavel.ServiceCloud.Core.Environment.GetServiceCenterUrl();
			}
			catch (Exception)
			{
				_serviceCenterUrl = new Uri("http://knowhow.example");
			}
		}

		/// Creates a ServiceInfo.
		/// <param name="info">object to hold service information</param>
		public ServiceInfo(WebServices.serviceInfo info, IBusinessPlatform businessPlatform, bool isReceivedFromServer) : this(info, businessPlatform)
		{
			// This value is overwritten by the branch below.
			_receivedTimetamp = this.BusinessPlatform.CurrentDate;

			// Only service information, which has been recieved from service cloud server
			// will get the received timestamp from _businessPlatform.CurrentDate. Otherwise
			// the service information has been recieved from a WinCube's fragment file etc..
			// and will never be invalidated.
			if (isReceivedFromServer)
			{
				_receivedTimetamp = this.BusinessPlatform.CurrentDate;
			}
			else
			{
				_receivedTimetamp = DateTime.MinValue;
			}
			// This must run after the chained constructors because it reads BusinessPlatform. The
			// other constructors never call it, so their UsagePrevention stays at the field or
			// constructor default.
			DetermineUsagePrevention();
		}

		/// Creates a ServiceInfo.
		/// <param name="info">object to hold service information</param>
		public ServiceInfo(WebServices.serviceInfo info, IBusinessPlatform businessPlatform) : this(info)
		{
			// The check runs after this(info) has already built the instance, so a null info fails
			// first.
			if (businessPlatform == null)
			{
				throw new ArgumentException("The constructor's parameter of type IBusinessPlatform is null");
			}

			_businessPlatform = businessPlatform;
		}

		public override string ToString()
		{
			// Dates are written in the German format dd.MM.yyyy whatever the current culture is.
			CultureInfo germanCulture = CultureInfo.GetCultureInfo("De-De"); // define a german culture for date and time serialization: dd.mm.yyyy
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "Id = {0}", Id));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "Name = {0}", Name));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "Description = {0}", Description));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "Version = {0}", Version));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "CanUse = {0}", CanUse));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "IsSubscribed = {0}", IsSubscribed));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "DescriptionUrl = {0}", DescriptionUrl));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "StateDescription = {0}", StateDescription));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "WebServiceUrl = {0}", WebServiceUrl));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "UsageRequirements = {0}", this.UsageRequirements));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "UsagePrevention = {0}", this.UsagePrevention));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "AvailableFromDate= {0}", AvailableFromDate.HasValue ? AvailableFromDate.Value.ToString(germanCulture) : ""));
			stringBuilder.AppendLine(string.Format(CultureInfo.CurrentCulture, "AvailableUntilDate = {0}", AvailableUntilDate.ToString(germanCulture)));
			return stringBuilder.ToString();
		}

		/// <summary>
		///     Determines the business platform to whom the service belongs to.
		/// </summary>
		public IBusinessPlatform BusinessPlatform
		{
			get
			{
				return _businessPlatform; // service information will always belong to one business platform
			}
		}

		/// <summary>
		///     The timestamp when the service info instance has been recieved from the service cloud server
		/// </summary>
		public DateTime ReceivedTimestamp
		{
			get
			{
				return this._receivedTimetamp;
			}
		}

		/// <summary>
		///     Serviceinformation will be invalid after this date
		/// </summary>
		/// <remarks>
		///     After this timespan-value, service information has to be received again from the service cloud server
		/// </remarks>
		public DateTime InvalidationDate
		{
			get
			{
				// Information is stale two seconds after it was received. For example, a timestamp
				// of 10:00:00 gives 10:00:02.
				return this.ReceivedTimestamp + TimeSpan.FromSeconds(2);
			}
		}

		// gives back the Id as stored part of WebServices.ServiceInfo.
		public string Id
		{
			get
			{
				return _id;
			}
		}

		// gives back the Name as stored part of WebServices.ServiceInfo.
		public string Name
		{
			get
			{
				return _name;
			}
		}

		// gives back the Description as stored part of WebServices.ServiceInfo.
		public string Description
		{
			get
			{
				return _description;
			}
		}

		// gives back the URL as stored as part of WebServices.ServiceInfo.
		public Uri DescriptionUrl
		{
			get
			{
				// A missing or unparsable description URL falls back to a URL derived from the Id.
				if (_descriptionUrl == null || string.IsNullOrEmpty(_descriptionUrl.OriginalString))
				{
					return Valvavel.ServiceCloud.Core.Environment.GetServiceDescriptionUrl(this.Id);
				}
				return _descriptionUrl;
			}
		}

		// gives back the Version as stored part of WebServices.ServiceInfo.
		public string Version
		{
			get
			{
				return _version;
			}
		}

		public UsageRequirements UsageRequirements
		{
			get
			{
				return _usageRequirements;
			}
		}

		public AccountState RequiredAccountState
		{
			get
			{
				return _requiredAccountState;
			}
		}

		// gives back the URL as stored as part of WebServices.ServiceInfo.
		public Uri WebServiceUrl
		{
			get
			{
				return _webServiceUrl;
			}
		}

		/// Determines if the service can be used regardless of other constraints imposed
		/// by @link isSubscribed, @link expirationDate or @link availableFromDate.
		public bool CanUse
		{
			get
			{
				return _canUse;
			}
		}

		public System.DateTime? AvailableFromDate
		{
			get
			{
				return _availableFromDate;
			}
		}

		public System.DateTime ExpirationDate
		{
			get
			{
				return (_expirationDate);
			}
		}

		public System.DateTime AvailableUntilDate
		{
			get
			{
				return (_availableUntilDate);
			}
		}

		public bool HasIntroductionPhase
		{
			get
			{
				return _introductionPhaseUntilSpecified;
			}
		}

		public System.DateTime IntroductionPhaseUntilDate
		{
			get
			{
				return _introductionPhaseUntilDate;
			}
		}

		public CostMode CostMode
		{
			get
			{
				return _costMode;
			}
		}

		/// <summary>
		/// Contains the service description and a link text which can be given
		/// as an example for an error message.
		/// </summary>
		/// <value>
		/// An instance of <see cref="LinkText"/> or null.
		/// </value>
		public ILinkText StateDescription
		{
			get
			{
				try
				{
					_log.Info(string.Format("Service '{0}' - StateDescription: IsSubscribed = {1}, UsagePeriod = {2}",
						Name, IsSubscribed, this.UsagePeriod));

					LinkText text = new LinkText();
					const string newline = "@NL@";
					string nl = System.Environment.NewLine;
					if (!string.IsNullOrEmpty(_stateDescription))
					{
						// if the service state is according to the pattern separated
						// by pipe symbols the link text will be generated directly
						try
						{
							// A state description of the form "text|n|m|link" is turned straight
							// into a link text, with the two numbers passed as the first two
							// arguments of AddTextLink. For example, "Click here|6|4|url" gives
							// text "Click here" with one link.
							string[] values = _stateDescription.Split('|');
							if (values.Length == 4)
							{
								text.Text = values[0];
								text.AddTextLink(
									Convert.ToInt32(values[1], CultureInfo.CurrentCulture),
									Convert.ToInt32(values[2], CultureInfo.CurrentCulture), values[3]);
								// Any other form, or a number that fails to parse, falls through
								// to the messages built from the usage period.
								return text;
							}
						}
						catch
						{
							// if creating link text from state description failed go on creating it regularly
						}
					}

					if (IsSubscribed)
					{
						switch (this.UsagePeriod)
						{
							case UsagePeriod.Subscription:
								// A subscribed service gets the not-subscribed message only once
								// its introduction phase is over and it still cannot be used.
								if (IsServiceAfterIntroductionPhase() && !IsServiceUsable())
								{
									text.Text = string.Format(CultureInfo.CurrentCulture, Valvavel.ServiceCloud.Core.Properties.Resources.MessageServiceNotSubscribed, this._name).Replace(newline, nl);
								}
								_log.Info("Serviceinfo.Text = " + text.Text);
								_log.Info("IsServiceAfterIntroductionPhase() = " + this.IsServiceAfterIntroductionPhase());
								return text;

							case UsagePeriod.GracePeriod:
								text.Text = string.Format(CultureInfo.CurrentCulture, Valvavel.ServiceCloud.Core.Properties.Resources.MessageServiceGracePeriod, this._expirationDate).Replace(newline,nl);
								_log.Info("ServiceInfo.Text = " + text.Text);
								return text;

							case UsagePeriod.IntroductionPhase:
								if (this.CostMode > CostMode.CostFreeFromIntroPhase && this.HasIntroductionPhase)
								{
									if (this.CostMode == CostMode.Payable || this.HasIntroductionPhase)
									{
										text.Text = string.Format(CultureInfo.CurrentCulture, Valvavel.ServiceCloud.Core.Properties.Resources.MessageIntroPhaseOfCostFreeServiceEnds,
										this._name, this._introductionPhaseUntilDate).Replace(newline, nl);
									}
								}
								_log.Info("ServiceInfo.Text = " + text.Text);
								_log.Info("HasIntroductionPhase = " + this.HasIntroductionPhase);
								return text;

							case UsagePeriod.Expired:
								text.Text = string.Format(CultureInfo.CurrentCulture, Valvavel.ServiceCloud.Core.Properties.Resources.MessageServiceExpired,
									this._name).Replace(newline, nl);
								_log.Info("ServiceInfo.Text = " + text.Text);
								return text;

							default:
								return text;
						}
					}

					switch (this.UsagePeriod)
					{
						case UsagePeriod.GracePeriod:
						case UsagePeriod.Subscription:

							// CostFreeFromIntroPhase services get no message when unsubscribed.
							if (this.CostMode != CostMode.CostFreeFromIntroPhase)
							{
								text.Text = string.Format(CultureInfo.CurrentCulture, Valvavel.ServiceCloud.Core.Properties.Resources.MessageServiceNotSubscribed, this._name).Replace(newline, nl);
							}
							_log.Info("ServiceInfo.Text = " + text.Text);
							return text;

						case UsagePeriod.IntroductionPhase:
							text.Text = string.Format(CultureInfo.CurrentCulture, Valvavel.ServiceCloud.Core.Properties.Resources.MessageServiceInIntroductionPhase,
								this._name, this._introductionPhaseUntilDate).Replace(newline, nl);
							_log.Info("ServiceInfo.Text = " + text.Text);
							return text;

						case UsagePeriod.None:
							_log.Info("ServiceInfo.Text = " + text.Text);
							return text;

						case UsagePeriod.Expired:
							text.Text = string.Format(CultureInfo.CurrentCulture, Valvavel.ServiceCloud.Core.Properties.Resources.MessageServiceExpiredNotSubscribed,
								this._name).Replace(newline, nl);
							_log.Info("ServiceInfo.Text = " + text.Text);
							return text;

						default:
							return text;
					}
				}
				catch (Exception ex)
				{
					_log.Error(ex, "Error while creating a StateDescription: " + ex.Message);
					return new LinkText();
				}
				
			}
		}

		public UsagePeriod UsagePeriod
		{
			get
			{
				// The computed period is cached in _usagePeriod, so it is worked out from
				// CurrentDate only once unless the setter resets it to None.
				if (_usagePeriod != UsagePeriod.None)
				{
					return _usagePeriod;
				}

				// Without a business platform, Subscription is returned and nothing is cached.
				if (_businessPlatform == null)
				{
					return(UsagePeriod.Subscription);
				}

				DateTime currTime = _businessPlatform.CurrentDate;
				// Before the availability start the service counts as Expired. After that, each
				// window ends where the next begins: introduction, then subscription until
				// AvailableUntilDate, then grace until ExpirationDate, then expired.
				if (AvailableFromDate.HasValue && currTime < AvailableFromDate)
				{
					_usagePeriod = UsagePeriod.Expired;
				}
				else
				{
					if (HasIntroductionPhase && currTime < IntroductionPhaseUntilDate)
					{
						_usagePeriod = UsagePeriod.IntroductionPhase;
					}
					else
					{
						if (currTime < AvailableUntilDate)
						{
							_usagePeriod = UsagePeriod.Subscription;
						}
						else
						{
							if (currTime < ExpirationDate)
							{
								_usagePeriod = UsagePeriod.GracePeriod;
							}
							else
							{
								_usagePeriod = UsagePeriod.Expired;
							}
						}
					}
				}

				return _usagePeriod;
			}
			set
			{
				_usagePeriod = value;
			}
		}

		/// Determines if the account of this service instance has a subscription.
		public bool IsSubscribed
		{
			get
			{
				return _isSubscribed;
			}
			set
			{
				_isSubscribed = value;
			}
		}

		private class UrlIndexer : IUrlInformation
		{
			private ServiceInfo _owner;

			public UrlIndexer(ServiceInfo owner)
			{
				_owner = owner;
			}

			public Uri this[UrlType url]
			{
				get
				{
					return _owner.GetUrl(url);
				}
			}
		};

		public IUrlInformation Url
		{
			get
			{
				// The indexer is created lazily and reused, and it reads fields live through
				// GetUrl.
				if (_uriIndexer == null)
				{
					_uriIndexer = new UrlIndexer(this);
				}
				return _uriIndexer;
			}
		}

		internal Uri GetUrl(UrlType index)
		{
			switch (index)
			{
				case UrlType.WebService:
					return _webServiceUrl;
				case UrlType.Description:
					return this.DescriptionUrl;
				case UrlType.Registration:
					return _subscribeServiceUrl;
				case UrlType.ServiceUsageUrl:
					return _serviceUsageUrl;
				case UrlType.OutOfHere:
					return _outOfServiceUrl;
				case UrlType.OutOfService:
					return _outOfServiceUrl;
				case UrlType.RecommendationUrl:
					return _serviceUsageUrl;
				case UrlType.ServicesCenter:
					return _serviceCenterUrl;
				case UrlType.ServiceFragmentUrl:
					// Each call builds a new Uri from the fragment file path, and it throws if
					// that path does not form a valid Uri.
					return new Uri(ServiceCloudKernel.FragmentFileCoreFullPath);
				case UrlType.None:
					return null;
				default:
					throw new ArgumentOutOfRangeException("index");
			}
		}

		/// Determines if the service may be used. It takes into account
		/// the flags @link isSubscribed, @link canUse and the date
		/// constraints @link expirationDate and @link availableFromDate.
		public bool IsServiceUsable()
		{
			// Dates are not checked here; only the two flags are.
			bool result = (IsSubscribed && CanUse);
			_log.Info(string.Format(CultureInfo.CurrentCulture, "IsServiceUsable = " + result));
			return result;
		}

		/// Determines the reason why the service cannot be used.
		public UsagePrevention UsagePrevention
		{
			get
			{
				return _usagePrevention;
			}
		}

		/// Determines if the service has been made usable.
		/// It tries to make the service usable by showing the
		/// required dialogs to the user or change details
		/// in the order account.
		/// <param name="parentHandle">Windows handle to parent window (0 = no parent)</param>
		/// <returns>true, if the service can be used afterwards</returns>
		public bool MakeServiceUsable(IntPtr parentHandle)
		{
			// Prevention flags are tested in priority order, and only the first one that matches
			// is handled. Every path returns true, even when a dialog was shown.
			if (_usagePrevention == UsagePrevention.None)
			{
				return true;
			}

			// An anonymous-account requirement is met by a silent logon that shows no dialog.
			if ((_usagePrevention & UsagePrevention.AnonymousAccount) == UsagePrevention.AnonymousAccount)
			{
				Credentials credentials = new Credentials();
				credentials.Mode = Credentials.LogonMode.LogonWithoutLogonDialog;
				this.BusinessPlatform.LogOn(credentials);
				return true;
			}

			if ((_usagePrevention & UsagePrevention.NotActivated) == UsagePrevention.NotActivated)
			{
				this.BusinessPlatform.ShowUI(parentHandle, this.Id, DialogType.ActivationWizard);
				return true;
			}

			if ((_usagePrevention & UsagePrevention.InvalidAccountState) == UsagePrevention.InvalidAccountState)
			{
				this.BusinessPlatform.ShowUI(parentHandle, this.Id, DialogType.ActivateServicesWizard);
				return true;
			}

			if ((_usagePrevention & UsagePrevention.UnpermittedAccountState) == UsagePrevention.UnpermittedAccountState)
			{
				this.BusinessPlatform.ShowUI(parentHandle, this.Id, DialogType.ActivateServicesWizard);
				return true;
			}

			if ((_usagePrevention & UsagePrevention.InvalidSubscription) == UsagePrevention.InvalidSubscription)
			{
				this.BusinessPlatform.ShowUI(parentHandle, this.Id, DialogType.ExpiredService);
				return true;
			}
			return true;
		}

		/// Determines if the service is in the introduction phase.
		/// <returns>true, if service is in introduction phase</returns>
		public bool IsServiceInIntroductionPhase()
		{
			// for a service without an introduction phase the early exit
			if (!HasIntroductionPhase || _businessPlatform == null)
			{
				return false;
			}
			// check if introduction phase is active
			TimeSpan remainingTimeSpan = new TimeSpan(this.IntroductionPhaseUntilDate.Ticks - this._businessPlatform.CurrentDate.Ticks);
			return remainingTimeSpan.TotalDays >= 0;
		}

		public bool IsServiceAfterIntroductionPhase()
		{
			if (!HasIntroductionPhase || _businessPlatform == null)
			{
				return false;
			}
			// check if introduction phase is active
			TimeSpan remainingTimeSpan = new TimeSpan(this.IntroductionPhaseUntilDate.Ticks - this._businessPlatform.CurrentDate.Ticks);
			return remainingTimeSpan.TotalDays < 0;
		}

		/// Determines if the introduction phase of this service ends in less
		/// than a specified number of days.
		/// <param name="remainingDays">The minimum number of days this service is still available.</param>
		/// <returns>true if the service is any still available in the next specified number of days</returns>
		public bool IsServiceBeforeEndOfIntroductionPhase(int remainingDays)
		{
			// for a service without an introduction phase the early exit
			if (!HasIntroductionPhase || _businessPlatform == null)
			{
				return false;
			}
			// check if introduction phase is active, else the service is not in the remaining time frame
			var remainingTimeSpan = new TimeSpan(this.IntroductionPhaseUntilDate.Ticks - this._businessPlatform.CurrentDate.Ticks);
			// still introduction phase and also before the specified date
			return remainingTimeSpan.TotalDays >= 0 && remainingTimeSpan.TotalDays <= remainingDays;
		}

		private void DetermineUsagePrevention()
		{
			// Reading UsagePeriod here fixes and caches the period at construction time.
			if (this.UsagePeriod == UsagePeriod.Expired)
			{
				_usagePrevention = (_usagePrevention | UsagePrevention.InvalidDate);
			}
			// This uses _businessPlatform directly, so it needs the platform that the calling
			// constructor has already checked. A value of None yields AnonymousAccount only when
			// anonymous access is required.
			if ((this.UsageRequirements & UsageRequirements.AccountState) == UsageRequirements.AccountState)
			{
				AccountState accountState = _businessPlatform.AccountState;
				if ((RequiredAccountState & AccountState.Anonymous) == AccountState.Anonymous && accountState == AccountState.None)
				{
					_usagePrevention = (_usagePrevention | UsagePrevention.AnonymousAccount);
				}
				if ((RequiredAccountState & AccountState.Configured) == AccountState.Configured && (accountState & AccountState.Configured) != AccountState.Configured)
				{
					_usagePrevention = (_usagePrevention | UsagePrevention.NotActivated);
				}
				if ((RequiredAccountState & AccountState.Partner) == AccountState.Partner && (accountState & AccountState.Partner) != AccountState.Partner)
				{
					_usagePrevention = (_usagePrevention | UsagePrevention.UnpermittedAccountState);
				}
			}
			if ((this.UsageRequirements & UsageRequirements.Subscription) == UsageRequirements.Subscription &&
			     !this.IsSubscribed)
			{
				_usagePrevention = (_usagePrevention | UsagePrevention.InvalidSubscription);
			}
		}

		private string _id;

		private string _name;

		private string _description;

		private Uri _descriptionUrl;

		private string _version;

		private bool _canUse;

		private bool _isSubscribed;

		private string _stateDescription;

		private Uri _webServiceUrl;

		private Uri _subscribeServiceUrl;

		private Uri _serviceUsageUrl;

		private Uri _outOfServiceUrl;

		private Uri _serviceCenterUrl;

		private DateTime? _availableFromDate = null;

		private DateTime _expirationDate = DateTime.MaxValue;

		private DateTime _availableUntilDate = DateTime.MaxValue;

		private UsageRequirements _usageRequirements;

		private UsagePrevention _usagePrevention;

		private AccountState _requiredAccountState;

		private bool _introductionPhaseUntilSpecified;

		private DateTime _introductionPhaseUntilDate = DateTime.MaxValue;

		private CostMode _costMode;

		private IUrlInformation _uriIndexer;

		private IBusinessPlatform _businessPlatform;

		private DateTime _receivedTimetamp;

		private UsagePeriod _usagePeriod;

		private static readonly Logger _log = LogManager.GetCurrentClassLogger();
	}
}
