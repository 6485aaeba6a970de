using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService;

using Valvavel.ServiceCloud.Core.WebServices;
using Valvavel.ServiceCloud.Core.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using Valvavel.ServiceCloud.Core.UI;
using GUI = Valvavel.ServiceCloud.Core.UI.BusinessPlatform;
using System.ServiceModel;

using File = System.IO.File;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// public implementation of the <see cref="IBusinessPlatform"/>.
    /// </summary>
    public class BusinessPlatform : IBusinessPlatform, IDisposable
    {
        private const string DefaultBasicCommandUrl = "https://api.platform.example/";
        private const string DefaultOpenSsoUrl = "https://api.platform.example/opensso/LoginService";

        private const string DefaultPlatformMaintenanceUrl = "https://www.platform.example";
        private const string DefaultDiscoveryUrl = "https://api.platform.example/lsd";

        private bool _hasReadDiscoveryUrl;

        #region Private data

        private static bool PlatformAvailableChecked;
        private static bool PlatformAvailable;

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private static readonly CultureInfo Ci = CultureInfo.CurrentCulture;
        private string _accountStateBufferFile;

        private bool _disposed;

        private AccountState _accountState;

        private AccountState _savedAccountState;

        private LogonManager _logonManager;

        private IUrlInformation _uriIndexer;

        private Uri _accountRegistrationUrl;

        private Uri _accountManagementUrl;

        private readonly Uri _platformMaintenanceUrl;

        private Uri _serviceCenterUrl;

        private DateTime? _currentDate;

        CertificateType _certificateType;


        private ServiceInfosManager _serviceInfosManager;

        private readonly BackgroundWorker _bwRefreshOnlineStateAsync = new BackgroundWorker();
        private BackgroundWorker _bwGetServiceInfoAsync;

        #endregion




        /// <summary>
        /// Creates a new instance of <see cref="BusinessPlatform"/>.
        /// </summary>
        public BusinessPlatform()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            Logger.Info(String.Format(CultureInfo.CurrentCulture, "Enter constructor of BusinessPlatform {0}, version = {1}", assembly.GetName(), assembly.GetName().Version));

            try
            {
                // Requests send their body at once instead of first waiting for an HTTP
                // 100-Continue reply from the server.
                System.Net.ServicePointManager.Expect100Continue = false;

                // Init Urls
                _platformMaintenanceUrl = new Uri(DefaultPlatformMaintenanceUrl);

                // These defaults stay in effect until InitFromDiscoveryUrl replaces them with the
                // discovered addresses.
                WebCommunication.BasicCommandUrl = new Uri(DefaultBasicCommandUrl);

                WebCommunication.OpenSSOLoginUrl = new Uri(DefaultOpenSsoUrl);

                _bwRefreshOnlineStateAsync.DoWork += BwRefreshOnlineStateAsyncDoWork;
                _bwRefreshOnlineStateAsync.RunWorkerCompleted += BwRefreshOnlineStateAsyncRunWorkerCompleted;

                // RefreshProductInfo rethrows, but the surrounding catch only logs. Construction
                // therefore completes even without license key and serial number.
                RefreshProductInfo();
            }
            catch (Exception ex)
            {
                // Newlines are replaced so that the message stays on one log line.
                Logger.Error(CultureInfo.InvariantCulture, "Error in ctor: {0}.", ex.Message.Replace("\n", " - "));
            }
        }

        /// <summary>
        /// Changes the to be used URL for the requested service or service information.
        /// </summary>
        public Uri BasicCommandUrl
        {
            get
            {
                return WebCommunication.BasicCommandUrl;
            }
            set
            {
                WebCommunication.BasicCommandUrl = value;
            }
        }

        public Uri OpenSSOUrl
        { get { return WebCommunication.OpenSSOLoginUrl; } }

        /// <summary>
        /// Gets an indexer to access all url information.
        /// </summary>
        public IUrlInformation Url
        {
            get
            {
                // The indexer is created lazily and then reused. It reads through GetUrl, so it
                // always reflects the current URL values.
                return _uriIndexer ?? (_uriIndexer = new UrlIndexer(this));
            }
        }


        


        /// <summary>
        /// indexer property to get all needed URLs
        /// </summary>
        internal Uri GetUrl(UrlType index)
        {
            switch (index)
            {
                case UrlType.AccountRegistrationUrl:
                    return AccountRegistrationUrl;

                case UrlType.AccountConfirmationUrl:
                    return AccountConfirmationUrl;

                case UrlType.AccountManagementUrl:
                    return AccountManagementUrl;

                case UrlType.PlatformMaintenanceUrl:
                    return _platformMaintenanceUrl;

                case UrlType.ServiceCenterUrl:
                    return ServiceCenterUrl;

                case UrlType.CoreOnlineHelpUrl:
                    {
                        // we have to use the fragment file stored at help component here, because it has online 
                        // links for some events (manageAccountsCalled, proxy- or anythingMessageClicked.
                        // the default fragment file stored at core component is only for offline use.
                        Uri coreHelpFragmentUri = new Uri(ServiceCloudKernel.FragmentFileCoreFullPath);
                        return coreHelpFragmentUri;
                    }
                case UrlType.None:
                    return null;
                default:
                    // Any UrlType not listed fails loudly instead of returning null, which is
                    // reserved for UrlType.None.
                    throw new NotSupportedException("index '" + index + "' is not supported in GetUrl(UrlType index).");
            }
        }


        #region Account

        /// <summary>
        /// Returns the registration base URL
        /// </summary>
        public Uri AccountRegistrationUrl
        {
            get
            {
                if (_accountRegistrationUrl == null)
                {
                    _accountRegistrationUrl = WebCommunication.GetRegistrationUrl();
                }
                return _accountRegistrationUrl;
            }
        }

        /// <summary>
        /// Returns the confirmation base URL
        /// Attention: The confirmation base URL cannot be read from response. 
        /// Therefore this implementation is a workaround for the present time. 
        /// </summary>
        /// <remarks>
        /// It is expected that the url delivered to the help-id <see cref="WebHelpIds.CheckAccount"/> 
        /// is available at the UrlType.AccountConfirmationUrl in a later version of LSD! 
        /// </remarks>
        public Uri AccountConfirmationUrl
        {
            get
            {
                return new Uri(AccountManagementUrl.OriginalString + "?action=confirmation");
            }
        }

        /// <summary>
        /// Returns the account administration base url.
        /// </summary>
        public Uri AccountManagementUrl
        {
            get
            {
                // The management URL is fetched once and then cached for the lifetime of this
                // instance.
                if (_accountManagementUrl == null)
                {
                    // if user has opened administration already and his state is NotAuthenticated, then requesting a new one will prompt them a message to confirm, whether they really want leave this page ....
                    _accountManagementUrl = WebCommunication.GetAdministrationUrl();
                }
                return _accountManagementUrl;
            }
        }

        /// <summary>
        /// Returns the static platform maintenance base URL
        /// </summary>
        /// <remarks> 
        /// InvarianceAssumption: the maintenance URL is valid for German, Austrian and Swiss products, too and as it will change
        /// only in case of a rename of the Company than we can define it as a constant
        /// 
        /// Another solution was to call the LSD (TallatixServiceDiscovery) and take the baseUrl-parameter from this response.
        /// But this part doesn't work any more since the companies are doing their own server administration.
        /// This content is not availabe, any more. 
        /// </remarks>
        public Uri PlatformMaintenanceUrl
        {
            get
            {
                return _platformMaintenanceUrl;
            }
        }

        /// <summary>
        /// Returns the service center base URL
        /// </summary>
        public Uri ServiceCenterUrl
        {
            get
            {
                if (_serviceCenterUrl == null)
                {
                    _serviceCenterUrl = Environment.GetServiceCenterUrl();
                }
                return _serviceCenterUrl;
            }
        }

        /// <summary>
        /// Gets the business platform discovery url.
        /// </summary>
        /// <value>
        /// The business platform discovery url.
        /// </value>
        public static Uri BusinessPlatformInfoUrl
        {
            get
            {
                return Environment.GetBusinessPlatformInfoUrl();
            }
        }

        #endregion

        /// <summary>
        /// Confirms network connection to account management (not enough to say that the Business Platform in available).
        /// </summary>
        public OnlineState OnlineState
        {
            get
            {
                OnlineState retOnlineState = Environment.IsOnline();

                // Check if the BusinessPlatform webpage is available i.e. the LSD site is accessible
                if (retOnlineState == OnlineState.Online)
                {
                    // These flags are static, so all instances share them. The platform check runs
                    // once per online period, not on every read.
                    if (!PlatformAvailableChecked)
                    {
                        PlatformAvailableChecked = true;
                        // Only the first online read after a reset probes the discovery URL. Later
                        // reads return Online without probing, even if that probe found the
                        // platform available.
                        PlatformAvailable = Environment.IsUrlAvailable(Environment.GetBusinessPlatformInfoUrl());

                        if (PlatformAvailable)
                        {
                            Logger.Info(String.Format(CultureInfo.CurrentCulture, "OnlineState - platformAvailable: {0}", PlatformAvailable));
                        }
                        else
                        {
                            Logger.Error(String.Format(CultureInfo.CurrentCulture, "OnlineState - platformAvailable: {0}", PlatformAvailable));
                            // Only the read that performs the probe reports
                            // TallatixPlatformOffline. Later reads while still online return
                            // Online, because the checked flag is already set.
                            retOnlineState = OnlineState.TallatixPlatformOffline;
                        }
                    }
                }
                else
                {
                    // Clearing the flag while not online makes the next Online result probe the
                    // platform again.
                    PlatformAvailableChecked = false;
                }
                return retOnlineState;
            }
        }

        /// <summary>
        /// Gets the creation date of the account.
        /// </summary>
        /// <value>
        /// The account creation date.
        /// </value>
        public DateTime? AccountCreationDate
        {
            get
            {
                try
                {
                    byte[] certificateBytes = Certificate.LoadCertificate();

                    // If there is no certificate yet, return none.
                    if (certificateBytes == null)
                    {
                        // A missing certificate yields null rather than an exception. Any other
                        // failure is rethrown as ServiceCloudException.
                        return null;
                    }

                    // Convert the byte array to an x509 certificate
                    X509Certificate2 x509Certificate2Object = new X509Certificate2(certificateBytes);

                    // Get the creation date (they are effective one day later)
                    DateTime creationDate = x509Certificate2Object.NotBefore + new TimeSpan(1, 0, 0, 0);
                    Logger.Info(String.Format(Ci, "AccountCreationDate = {0}", creationDate));
                    return creationDate;
                }
                catch (Exception ex)
                {
                    string msg = String.Format(Ci, "Exception in AccountCreationDate. Type = {0}, Mesage = {1}", ex.GetType(), ex.Message);
                    Logger.Info(msg);
                    throw new ServiceCloudException(String.Format(Ci, "AccountCreationDate could not be determined"), msg);
                }
            }
        }

        /// <summary>
        /// Gets the current version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public string Version
        { get { return "1.00"; } }

        /// <summary>
        /// Get the SSO-Token, when logged in.
        /// </summary>
        /// <value>
        /// The session token.
        /// </value>
        public SessionToken SessionToken
        { get { return LogonManager.SessionToken; } }


        /// <summary>
        /// Gets or sets the current date.
        /// </summary>
        /// <value>
        /// The current date.
        /// </value>
        public DateTime CurrentDate
        {
            get
            {
                // Without an explicit value, every read returns the current local time. Setting a
                // value freezes the date.
                if (!_currentDate.HasValue)
                {
                    return DateTime.Now;
                }
                return _currentDate.Value;
            }
            set
            {
                _currentDate = value;
            }
        }

        /// <summary>
        /// call this parameter before using a service. Throws exception in case of any errors.
        /// </summary>
        public void Init()
        {
        }

        internal void InitFromDiscoveryUrl()
        {
            // Discovery is read once per successful run. Connect clears the flag to force a new
            // read.
            if (_hasReadDiscoveryUrl)
            {
                return;
            }

            Uri discoveryUri = Environment.GetBusinessPlatformInfoUrl();
            if (discoveryUri == null)
            {
                // This fallback applies only when the environment returns no discovery URL. A
                // configured URL is used as given.
                discoveryUri = new Uri(DefaultDiscoveryUrl);
                Logger.Warn(String.Format(CultureInfo.CurrentCulture, "Use Default Discovery Url: {0}", discoveryUri.OriginalString));
            }
            else
            {
                Logger.Info(String.Format(CultureInfo.CurrentCulture, "Use Discovery Url: {0}", discoveryUri.OriginalString));
            }

            try
            {
                string baseUrl = String.Empty;
                string loginUrl = String.Empty;

                string[] keyValuePairs = Environment.GetWebContent(discoveryUri);
					
                if (keyValuePairs != null)
                {
                    foreach (string keyValuePair in keyValuePairs)
                    {
                        if (keyValuePair.IndexOf("baseurl=", StringComparison.Ordinal) != -1)
                        {
                            baseUrl = keyValuePair.Replace("baseurl=", "");
                        }
                        else if (keyValuePair.IndexOf("ssourl=", StringComparison.Ordinal) != -1)
                        {
                            // A line with the ssourl key fills the registration URL, so the
                            // AccountRegistrationUrl getter no longer asks WebCommunication for
                            // it.
                            _accountRegistrationUrl = new Uri(keyValuePair.Replace("ssourl=", ""));
                        }
                        else if (keyValuePair.IndexOf("loginurl=", StringComparison.Ordinal) != -1)
                        {
                            loginUrl = keyValuePair.Replace("loginurl=", "");
                        }
                    }
                }

                Logger.Info(String.Format(Ci, "Urls from LSD: baseurl = {0}, loginUrl = {1}, ssoUrl = {2} (refered to as _accountRegistrationUrl) ", baseUrl, loginUrl, _accountRegistrationUrl));

                // These are set before baseUrl and loginUrl are validated, so a discovery response
                // missing either value still marks the platform as checked and available.
                PlatformAvailable = true;
                PlatformAvailableChecked = true;

                if (string.IsNullOrEmpty(baseUrl))
                {
                    Logger.Fatal("baseUrl is empty");
                    throw new ServiceCloudException(ErrorCode.InvalidProgramState, "Die Initialisierung der Businessplatform ist fehlgeschlagen (baseUrl ist leer)");
                }
                WebCommunication.BasicCommandUrl = new Uri(baseUrl);

                if (string.IsNullOrEmpty(loginUrl))
                {
                    Logger.Fatal("openSSOUrl is empty");
                    throw new ServiceCloudException(ErrorCode.InvalidProgramState, "Die Initialisierung der Businessplatform ist fehlgeschlagen (openSSOUrl ist leer)");
                }
                WebCommunication.OpenSSOLoginUrl = new Uri(loginUrl);

                Logger.Info(String.Format(Ci, "Webservice-Urls used in this session:\r\n - BasicCommand-Url= {0} \r\n - DesktopAuthWSService-Url = {1} \r\n - SSO-Url = {2}", WebCommunication.BasicCommandUrl.OriginalString, DesktopAuthWebservice.DesktopAuthWsServicePath, WebCommunication.OpenSSOLoginUrl.OriginalString));

                // This is set only after both URLs were parsed and applied. On any exception it
                // stays false, and the next call reads discovery again.
                _hasReadDiscoveryUrl = true;
            }
            catch (Exception ex)
            {
                Logger.Fatal(Ci, "Couldn't get Urls from Tallatix Discovery Service. Error: {0}.", ex.Message);
                throw ConvertToServiceCloudException(ex);
            }
        }

        /// <summary>
        /// Checks for local Account.
        /// </summary>
        /// <returns>True when Account exists</returns>
        public bool HasAccount
        {
            get
            {
                return Certificate.CertificateExists();
            }
        }

        /// <summary>
        /// Get the current <see cref="AccountState"/>.
        /// </summary>
        /// <retruns>The state of the account</retruns>
        public AccountState AccountState
        {
            get
            {
                // Without a session token, the state comes from the disk cache. That read also
                // becomes the baseline for the comparison below.
                if (SessionToken == null)
                {
                    _savedAccountState = DeSerializeAccountState();
                    _accountState = _savedAccountState;
                }
                else
                {
                    _accountState = WebCommunication.GetAccountState();
                    // The comparison is against the value last read from disk. The fetched state
                    // is written back whenever it differs from that baseline.
                    if (_savedAccountState != _accountState)
                    {
                        SerializeAccountState(_accountState);
                    }
                }

                return _accountState;
            }
        }

        /// <summary>
        /// Gets the logon manager.
        /// </summary>
        /// <value>The logon manager.</value>
        private LogonManager LogonManager
        {
            get
            {
                if (_logonManager == null)
                {
                    _logonManager = new LogonManager();
                    _logonManager.BusinessPlatform = this;
                    // The handler is attached once, when the manager is created. Dispose detaches
                    // it.
                    _logonManager.SessionTokenChanged += OnLogonManagerSessionTokenChanged;
                }
                return _logonManager;
            }
        }
        /// <summary>
        /// A changed token can change which services are available, so cached infos are cleared on
        /// every change.
        /// </summary>
        private void OnLogonManagerSessionTokenChanged(object sender, EventArgs e)
        {
            // clear the cached service infos for available services.
            ServiceInfosManager.ClearStoredServiceInfos();
        }
        /// <summary>
        /// Checks if a <see cref="SessionToken"/> is available and valid.
        /// </summary>
        /// <retruns><see cref="SessionToken"/> is available and valid</retruns>
        public bool IsConnected
        {
            get
            {
                try
                {
                    return LogonManager.IsSessionTokenValid();
                }
                catch (ServiceCloudException ex)
                {
                    Logger.Info(ex, "IsConnected returns false. An exception occured: {0}", ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Convinience-Method used by Hlx-Components
        /// </summary>
        /// <returns>Current SSO-Token as string</returns>
        public string GetValidSSOTokenString()
        {
            Logger.Info("Enter GetValidSSOTokenString");

            Credentials credentials = new Credentials { Mode = Credentials.LogonMode.UseLocalSSOToken };
            // Unlike LogOn, credentials are not stored. A null token gives a null string instead
            // of an exception.
            SessionToken token = LogonManager.LogOn(credentials, forceNewToken: false, autoCreateAnonymousAccount: true);

            if (token == null)
            {
                return null;
            }

            return token.Value;
        }

        /// <summary>
        /// Creates a new <see cref="Account"/> based on the provided <see cref="AccountData"/>.
        /// </summary>
        /// <param name="serialNumber">The serial number of the hosting product.</param>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="productId9Digit">The Mandant Key</param>
        /// <param name="version">The version of the product.</param>
        /// <returns><c>true</c> if successful, otherwise <c>false</c></returns>
        public bool CreateAccount(string serialNumber, string licenseKey, string productId9Digit, string version)
        {
            using (AccountCreation creation = new AccountCreation())
            {
                return creation.CreateAccount(serialNumber, licenseKey, productId9Digit, version);
            }
        }

        /// <summary>
        /// Login with the given credentials.
        /// </summary>
        /// <retruns>Current <see cref="SessionToken"/></retruns>
        public SessionToken LogOn(Credentials credentials)
        {
            return LogonManager.LogOn(credentials, forceNewToken: true, autoCreateAnonymousAccount: true);
        }

        /// <summary>
        /// logOn with user personqal data (email and password)
        /// </summary>
        /// <param name="email">email of user</param>
        /// <param name="password">password of user</param>
        /// <returns>SessionToken</returns>
        public SessionToken LogOnWithUser(string email, string password)
        {
            Logger.Info("Enter LogOn(email, password)");
            return LogonManager.LogOnWithUser(email, password);
        }

        /// <summary>
        /// Tries a login wthout throwing a exception.
        /// </summary>
        /// <returns>An <see cref="SessionToken"/> if successful</returns>
        public string TryLogOn()
        {
            try
            {
                InitFromDiscoveryUrl();

                Credentials credentials = new Credentials { Mode = Credentials.LogonMode.UseLocalSSOToken };
                // A null token makes .Value throw. The catch turns that into a null return, like
                // any other failure.
                return LogonManager.LogOn(credentials, forceNewToken: false, autoCreateAnonymousAccount: false).Value;
            }
            catch (Exception ex)
            {
                // ErrorCode.NoLoginSessionFound is not dealt with in exceptionhandling and maybe shouldn't 
                // be thrown to the user. 
                ServiceCloudException serviceCloudException = ex as ServiceCloudException;
                // A missing login session is an expected outcome here, so it is not logged as a
                // warning.
                if (serviceCloudException == null || serviceCloudException.ErrorIdentifierEnumeration != ErrorCode.NoLoginSessionFound)
                {
                    Logger.Warn(CultureInfo.InvariantCulture, "Error occured in TryLogOn. {0}", ex.Message);
                }
                return null;
            }
        }

        /// <summary>
        /// Resets the cached discovery information and reads the service addresses again.
        /// </summary>
        public void Connect()
        {
            Logger.Info("Connect() called");
            // Both flags are reset before InitFromDiscoveryUrl. Without this, discovery would
            // return early and the availability probe would keep its old result.
            _hasReadDiscoveryUrl = false;
            PlatformAvailableChecked = false;
            // Cached service infos are dropped so that they are fetched again against the newly
            // discovered addresses.
            ServiceInfosManager.ClearStoredServiceInfos();
            RefreshProductInfo();

            try
            {
                InitFromDiscoveryUrl();
                Logger.Info(String.Format(CultureInfo.CurrentCulture, "Use the following addresses: BasicCommand-Url: {0}, SSO-Url = {1}", WebCommunication.BasicCommandUrl.OriginalString, WebCommunication.OpenSSOLoginUrl.OriginalString));
            }
            catch (Exception ex)
            {
                Logger.Error(CultureInfo.InvariantCulture, "Couldn't get Urls from Tallatix Discovery Service. Error: {0}.", ex.Message.Replace("\n", " - "));
                // On failure, the addresses still set are those from the constructor defaults or
                // from an earlier successful discovery.
                Logger.Error(String.Format(CultureInfo.CurrentCulture, "Using default addresses: BasicCommand-Url: {0}, SSO-Url = {1}", WebCommunication.BasicCommandUrl.OriginalString, WebCommunication.OpenSSOLoginUrl.OriginalString));
            }

            Logger.Info("ProductInfo: " + ProductInfo);
        }


        /// <summary>
        /// Sets the ESD-Token in kernel to use it as "useSUB" in service-calls 
        /// </summary>
        /// <param name="token">Token to be set</param>
        public void SetSSOToken(string token)
        {
            LogonManager.SessionToken = new SessionToken(token);
        }

        #region ServiceInfo

        /// <summary>
        /// Gets the current cached <see cref="ServiceInfo"/> for a online check.
        /// </summary>
        /// <value>
        /// The information service.
        /// </value>
        private ServiceInfosManager ServiceInfosManager
        {
            get
            {
                if (_serviceInfosManager == null)
                {
                    _serviceInfosManager = new ServiceInfosManager() { BusinessPlatform = this };
                }
                return _serviceInfosManager;
            }
        }
        private void BwGetServiceInfoAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            object[] parameters = (object[])e.Argument;

            object serviceInfo;

            try
            {
                serviceInfo = GetServiceInfo((string)parameters[0], (string)parameters[1], (string)parameters[2]);
            }
            catch (Exception ex)
            {
                serviceInfo = ExceptionHandling.ConvertToServiceCloudException(ErrorCode.Undefined, "from bwGetServiceInfoAsync_DoWork", ex);
            }
            // The result array keeps the order serviceId, product, version, then either the info
            // or the converted exception. The completed handler reads it by these indexes.
            e.Result = new object[] { /*serviceId*/parameters[0], /*product*/parameters[1], /*version*/parameters[2], serviceInfo };
        }
        private void BwGetServiceInfoAsyncRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GetServiceInfoCompletedEventArgs completedEventArgs = new GetServiceInfoCompletedEventArgs();
            try
            {
                object[] results = (object[])e.Result;
                completedEventArgs.ServiceId = results[0] as string;
                completedEventArgs.Product = results[1] as string;
                completedEventArgs.Version = results[2] as string;
                completedEventArgs.ServiceInfo = results[3] as IServiceInfo;
                // Error is set only when the fourth element is not an IServiceInfo.
                if (completedEventArgs.ServiceInfo == null)
                {
                    completedEventArgs.Error = results[3] as ServiceCloudException;
                }
            }
            catch (Exception ex)
            {
                completedEventArgs.Error = ExceptionHandling.ConvertToServiceCloudException(ErrorCode.Undefined, "error in bwGetServiceInfoAsync_RunWorkerCompleted", ex);
            }
        }

        /// <summary>
        /// Forces the web service to renew the sevice infos, translates them and returns the results as <see cref="ServiceInfoCollection"/>.
        /// </summary>
        /// <retruns><see cref="ServiceInfoCollection"/> describing the renewed state of the requested services.</retruns>
        [Obsolete("Use GetAvailableServices(true) instead")]
        public IServiceInfoCollection RefreshServiceInfo()
        {
            ServiceInfosManager.GetAvailableServices(forceRefresh: true);
            return ServiceInfosManager.ServiceInfoCollection;
        }

        /// <summary>
        /// Performs an ServiceInfo using the cached <see cref="ServiceInfoCollection"/> or forces a server side refreshment.
        /// </summary>
        /// <retruns><see cref="ServiceInfoCollection"/> describing the renewed state of the requested services.</retruns>
        ///<remarks>
        /// [3.2 - 3.4] Refactoring. Revoked redundant services property, variable and methods.
        /// Homogenize behaviour with the ServiceDictionary.
        /// 
        /// Previous behaviour was:
        /// if services was null, GetAvailableServices() calls RefreshServiceInfo() method to retrieve and cache available services on the 
        /// property.
        /// The property services is also set when to the value returned from the webservice when the web service is called, i.e in 
        /// RefreshServiceInfo()
        /// </remarks>
        [Obsolete("Use GetAvailableServices(bool forceRefresh) instead")]
        public IServiceInfoCollection GetAvailableServices()
        {
            return ServiceInfosManager.GetAvailableServices(forceRefresh: false);
        }

        public ReadOnlyCollection<IServiceInfo> GetAvailableServices(bool forceRefresh)
        {
            return new ReadOnlyCollection<IServiceInfo>(ServiceInfosManager.GetAvailableServices(forceRefresh));
        }

        public void GetAvailableServicesAsync(bool forceRefresh)
        {
            ServiceInfosManager.GetAvailableServicesAsync(forceRefresh);
        }
        /// <summary>
        /// event handler for cantonets method 'GetAvailableServicesAsync'
        /// </summary>
        public event EventHandler<GetAvailableServicesCompletedEventArgs> GetAvailableServicesCompleted
        {
            // Synchronized locks on this instance, so adding and removing handlers is serialized
            // across threads.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ServiceInfosManager.GetAvailableServicesCompleted += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ServiceInfosManager.GetAvailableServicesCompleted -= value;
            }
        }

        /// <summary>
        /// Forces the web service to and returns the <see cref="IServiceInfo"/> for the service id.
        /// </summary>
        /// <param name="serviceid">The service id</param>
        /// <retruns><see cref="IServiceInfo"/> describing the requested service</retruns>
        public IServiceInfo GetServiceInfo(string serviceid)
        {
            return ServiceInfosManager.GetServiceInfo(serviceid);
        }
        /// <summary>
        /// Retrieves service states asynchronously.
        /// </summary>
        /// <param name="serviceId">id of the service for which service-state should be retrieved</param>
        public void GetServiceInfoAsync(string serviceId)
        {
            ServiceInfosManager.GetServiceInfoAsync(serviceId);
        }

        /// <summary>
        /// event handler for cantonets method 'GetServiceInfoAsync'
        /// </summary>
        public event EventHandler<GetServiceInfoCompletedEventArgs> GetServiceInfoCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ServiceInfosManager.GetServiceInfoCompleted += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ServiceInfosManager.GetServiceInfoCompleted -= value;
            }
        }

        /// <summary>
        /// Gets an <see cref="IServiceInfo"/> directly from the offline cache.
        /// </summary>
        /// <param name="serviceId"> </param>
        /// <returns></returns>Returns the <see cref="IServiceInfo"/> from the offline cache
        public IServiceInfo GetOfflineServiceInfo(string serviceId)
        {
            // Without a cache location, an empty ServiceInfo is returned instead of null. Callers
            // always get an object.
            if (String.IsNullOrEmpty(ServiceInfoBufferFile))
            {
                return new ServiceInfo();
            }
            try
            {
                serviceInfo[] infos = ServiceInfosManager.OfflineServiceInfos();
                // When several cached entries share the id, the first one wins.
                var info = infos.Where(x => x.Id == serviceId).FirstOrDefault();
                if (info == null)
                {
                    return new ServiceInfo();
                }
                return new ServiceInfo(info);
            }
            catch (Exception ex)
            {
                Logger.Error(CultureInfo.CurrentCulture, "Exception while attempting to read offline serviceinfo for service {0} \r\n{1}\r\n{2}\r\n{3}", serviceId, ex.Message, ex.GetType(), ex.StackTrace );
                return new ServiceInfo();
            }
        }

        /// <summary>
        /// location of the serviceinfo cache
        /// </summary>
        public string ServiceInfoBufferFile
        {
            get
            {
                return Valvavel.ServiceCloud.Core.ServiceInfosManager.ServiceInfoBufferFile;
            }
        }

        #endregion

        #region DesktopAuth

        /// <summary>
        /// Calls the Desktop-Authentication service with the following parameters: <paramref name="serialNumber"/>, <paramref name="hardwareHash"/>, <paramref name="installationDate"/>
        /// </summary>
        /// <param name="serialNumber">product serialnumber</param>
        /// <param name="hardwareHash">local machine's hardware id</param>
        /// <param name="installationDate">date of the last installation</param>
        /// <returns></returns>Date and time of the last registration
        public DateTime UpdateDesktopInformation(string serialNumber, string hardwareHash, DateTime installationDate)
        {
            Logger.Info(String.Format(CultureInfo.CurrentCulture, "UpdateDesktopInformation(hardwareHash = {0}, installationDate = {1})", hardwareHash, installationDate));

            if (string.IsNullOrEmpty(serialNumber))
            {
                throw new ArgumentException("argument 'serialnumber' is null or empty");
            }

            if (string.IsNullOrEmpty(hardwareHash))
            {
                throw new ArgumentException("argument 'hardwarehash' is null or empty");
            }

            // A login with the local SSO token happens only when the current token is not valid.
            // SessionToken.Value below relies on a token being present.
            if (!IsConnected)
            {
                LogOn(new Credentials { Mode = Credentials.LogonMode.UseLocalSSOToken });
            }

            using (DesktopAuthPortTypeClient client = DesktopAuthWebservice.GetDesktopAuthServiceProxy())
            {
                DateTime realInstallationDate = client.updateDesktopInformation(SessionToken.Value, serialNumber, hardwareHash, installationDate);
                Logger.Info(String.Format(CultureInfo.CurrentCulture, "UpdateDesktopInfo-Response: realInstallationDate = {0}.", realInstallationDate));

                return realInstallationDate;
            }
        }

        /// <summary>
        /// Calls the Desktop-Authentication with the following parameters: <paramref name="hardwareHash"/>. 
        /// The serialnumber is used out of <see cref="Component.LxContextHelp.ConfigProductInformation.SerialNumber"/>.
        /// </summary>
        /// <param name="hardwareHash"></param>
        /// <returns></returns>
        public CheckHardwareHashResponse CheckHardwareHashWithProductSerialNumber(string hardwareHash)
        {
            Logger.Info(String.Format(CultureInfo.CurrentCulture, "CheckHardwareHash({0})", hardwareHash));

            if (string.IsNullOrEmpty(hardwareHash))
            {
                throw new ArgumentException("argument 'hardwarehash' is null or empty");
            }

            if (!IsConnected)
            {
                LogOn(new Credentials { Mode = Credentials.LogonMode.UseLocalSSOToken });
            }

            checkHardwareHashRequest request = new checkHardwareHashRequest();
            request.hardwareHash = hardwareHash;
            request.serialNumber = Environment.ProductInfo.SerialNumber;
            request.ssoToken = SessionToken.Value;

            // This value remains the result if the call fails with a
            // DesktopAuthenticationException whose message differs from the one checked below.
            checkHardwareHashResponse status = checkHardwareHashResponse.NoHardwareIdSetForSerialNumber;
            try
            {
                using (DesktopAuthPortTypeClient client = DesktopAuthWebservice.GetDesktopAuthServiceProxy())
                {
                    status = client.checkHardwareHash(request);
                }
            }
            catch (FaultException<DesktopAuthenticationException> ex)
            {
                // Other DesktopAuthenticationException faults are not rethrown. Execution
                // continues with the initial status.
                if (ex.Message.Contains("No license2DesktopProductSerialNumber found for licenseId"))
                {
                    string message = string.Format(CultureInfo.CurrentCulture, "A DesktopAuthenticationException  with message {0} occured. \r\nThis occures when CheckHardwareHash was called but updateDesktopInformation was never called before.\n\nTherefore the data on atlantic cannot be complete.\r\nCheckHardwareHash returns CheckHardwareHashResponse.NoHardwareIdSetForSerialNumber", ex.Message);
                    Logger.Info(message);
                    return CheckHardwareHashResponse.NoHardwareIdSetForSerialNumber;
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(CultureInfo.CurrentCulture, "Exception in CheckHardwareHashWithProductSerialNumber {2}{0}{1}", ex.GetType(), ex.Message, System.Environment.NewLine);
                throw;
            }

            Logger.Info(String.Format(CultureInfo.CurrentCulture, "CheckHardwareHash - Response = {0})", Enum.GetName(typeof(checkHardwareHashResponse), status)));

            switch(status)
            {
                case Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.checkHardwareHashResponse.NoHardwareIdSetForSerialNumber:
                    return CheckHardwareHashResponse.NoHardwareIdSetForSerialNumber;
                case Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.checkHardwareHashResponse.IdenticalHardwareId:
                    return CheckHardwareHashResponse.IdenticalHardwareId;
                case Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.checkHardwareHashResponse.HardwareIdDoesNotMatch:
                    return CheckHardwareHashResponse.HardwareIdDoesNotMatch;
                // Any server value not mapped here becomes Other, so new server values do not
                // throw.
                default:
                    return CheckHardwareHashResponse.Other;
            }
        }

        /// <summary>
        /// Calls the Desktop-Authentication with the following parameters: <paramref name="serialNumber"/> 
        /// </summary>
        /// <param name="serialNumber">product serialnumber</param>
        /// <returns></returns>
        public DesktopClientInformation GetDesktopClientInformation(string serialNumber)
        {
            Logger.Info(String.Format(CultureInfo.CurrentCulture, "GetDesktopInformation( serialNumber = {0} )", serialNumber));

            if (string.IsNullOrEmpty(serialNumber))
            {
                throw new ArgumentException("serialnumber must not be null or empty");
            }

            if (!IsConnected)
            {
                LogOn(new Credentials { Mode = Credentials.LogonMode.UseLocalSSOToken });
            }

            string licenseKey = string.Empty;
            // These defaults are returned unchanged if a DesktopAuthenticationException with
            // another message is caught below.
            DateTime serialNumberRegistrationDate = DateTime.MinValue;
            string productId = string.Empty;
            string productVersion = string.Empty;
            DateTime installationDate = DateTime.MinValue;
            string productId9Digit = string.Empty;
            string hardwareHash = string.Empty;
            
            try
            {
                using (DesktopAuthPortTypeClient client = DesktopAuthWebservice.GetDesktopAuthServiceProxy())
                {
                    installationDate = client.retrieveDesktopInformation(SessionToken.Value, 
                        serialNumber, out serialNumberRegistrationDate, out productId,
                        out licenseKey, out productVersion, out productId9Digit, out hardwareHash);
                }
            }
            catch (FaultException<DesktopAuthenticationException> ex)
            {
                // This fault means desktop information was never registered for the serial number.
                // It yields the Empty object instead of an error.
                if (ex.Message.Contains("No license2DesktopProductSerialNumber found for licenseId"))
                {
                    string message = string.Format(CultureInfo.CurrentCulture, "A DesktopAuthenticationException  with message {0} occured. \r\nThis occures when GetDesktopClientInformation was called but updateDesktopInformation was never called before.\n\nTherefore the data on atlantic cannot be complete.\r\nGetDesktopClientInformation() returns an 'empty' DesktopClientInformation-object (string properties are string.empty and DateTime values are DateTime.MinValue)", ex.Message);
                    Logger.Info(message);
                    return DesktopClientInformation.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(CultureInfo.CurrentCulture, "Exception in GetDesktopClientInformation {2}{0}{1}", ex.GetType(), ex.Message, System.Environment.NewLine);
                throw;
            }

            var response = new DesktopClientInformation
                               {
                                   InstallationDate = installationDate,
                                   LicenseKey = licenseKey,
                                   ProductId = productId,
                                   ProductVersion = productVersion,
                                   SerialNumber = serialNumber,
                                   SerialNumberRegistrationDate = serialNumberRegistrationDate,
                                   ProductId9Digit = productId9Digit,
                                   HardwareHash = hardwareHash,
                               };

            Logger.Info(String.Format(CultureInfo.CurrentCulture, "GetDesktopClientInformation-Response:{0}{1}", System.Environment.NewLine, response));

            return response;
        }

        #endregion

        #region GUI

        /// <summary>
        /// Open a predefined user interface 
        /// </summary>
        /// <param name="parent">Win32 IWin32Window</param>
        /// <param name="serviceId">The <see cref="ServiceId"/> to show</param>
        /// <param name="dialogType">Type of the dialog to be displayed. <br />See the <see cref="DialogType"/>.</param>
        /// <param name="modal">determines if the opened dialog should be modal</param>
        /// <seealso cref="Environment.BusinessPortalUrl">Environment.BusinessPortalUrl</seealso>
        public void ShowUI(IntPtr parent, string serviceId, DialogType dialogType, bool modal)
        {
            Logger.Info(CultureInfo.CurrentCulture, "ShowUI(parent = {0}, serviceId = {1}, dialogType = {2}, modal = {3})", parent, serviceId, dialogType, modal);
            IServiceInfo serviceInfo = null;
            // An empty or null service id, or a lookup that failed, passes a null service info to
            // the dialog.
            if (!String.IsNullOrEmpty(serviceId))
            {
                try
                {
                    serviceInfo = GetServiceInfo(serviceId);
                }
                catch (ServiceCloudException ex)
                {
                    Logger.Info(String.Format(CultureInfo.CurrentCulture, "Caught ServiceCloudException" + ex.Message));
                }
            }
            GUI.ShowUI(parent, serviceInfo, dialogType, this, modal);
        }

        /// <summary>
        /// Open a predefined user interface 
        /// </summary>
        /// <param name="parent">Win32 IWin32Window</param>
        /// <param name="serviceId">The <see cref="ServiceId"/> to show</param>
        /// <param name="dialogType">Type of the dialog to be displayed. <br />See the <see cref="DialogType"/>.</param>
        /// <seealso cref="Environment.BusinessPortalUrl">Environment.BusinessPortalUrl</seealso>
        public void ShowUI(IntPtr parent, string serviceId, DialogType dialogType)
        {
            ShowUI(parent, serviceId, dialogType, false);
        }

        #endregion

        #region WebService etc

        /// <summary>
        /// Opens a Tallatix BusinessPortal with the URL given.
        /// </summary>
        /// <param name="url">The URL for showing in a Browser.</param>
        [Obsolete("Use OpenBusinessPortal(Uri)")]
        public void OpenBusinessPortal(string url)
        {
            Logger.Info(CultureInfo.CurrentCulture, "OpenBusinessPortal({0}) called", url);
            Environment.OpenBusinessPortal(new Uri(url));
        }

        /// <summary>
        /// Opens a Tallatix BusinessPortal with the URL given.
        /// </summary>
        /// <param name="uri">The URL for showing in a Browser.</param>
        public void OpenBusinessPortal(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }
            if (string.IsNullOrEmpty(uri.OriginalString))
            {
                throw new ArgumentException(Properties.Resources.UriIsNullOrEmpty);
            }
            Logger.Info(CultureInfo.CurrentCulture, "OpenBusinessPortal({0}) called", uri.OriginalString);
            // A new Uri is built from the original string, so the value handed on is the text
            // exactly as the caller wrote it.
            Environment.OpenBusinessPortal(new Uri(uri.OriginalString));
        }

        /// <summary>
        /// Opens a Tallatix BusinessPortal with the URL and POSTDATA given.
        /// </summary>
        /// <param name="uri">The URI for showing in a Browser</param>
        /// <param name="postData">The POST-Data.</param>
        public void OpenBusinessPortal(Uri uri, string postData)
        {
            // A null URI is reported as ArgumentException here, not ArgumentNullException as in
            // the single-argument overload.
            if (uri == null || string.IsNullOrEmpty(uri.OriginalString))
            {
                throw new ArgumentException(Properties.Resources.UriIsNullOrEmpty);
            }
            if (string.IsNullOrEmpty(postData))
            {
                throw new ArgumentException(Properties.Resources.PostDataIsNullOrEmpty);
            }
            Logger.Info(CultureInfo.CurrentCulture, "OpenBusinessPortal,  uri ={0},\r\n postData = {1}", uri.OriginalString, postData);
            Environment.OpenBusinessPortal(0, uri, postData);
        }

        #endregion

        #region Kernel

        /// <summary>
        /// Restricts the callers to the kernel. Only the kernel should instantiate the HlxService. Everyone else should use kernel.GetService(...)
        /// </summary>
        [Conditional("DEBUG")]
        private static void RestrictCallerToKernel()
        {
            bool kernelInStack = false;

            // GetFileName() may be empty or null, therefore the StackFrame may indicate GetSevice(...), but may
            // not be traceable to kernel's dll. In that case go and check the method.
            try
            {
                StackTrace stackTrace = new StackTrace(fNeedFileInfo: true);
                StackFrame[] stackFrames = stackTrace.GetFrames();

                if (stackFrames != null)
                {
                    foreach (StackFrame stackFrame in stackFrames)
                    {
                        string file = stackFrame.GetFileName();
                        string method = stackFrame.GetMethod().Name;
                        // A GetService frame counts as the kernel when the file name is
                        // unavailable or contains "Kernel". Without file info, the method name
                        // alone decides.
                        if (String.Compare(method, "GetService", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (string.IsNullOrEmpty(file) || file.Contains("Kernel"))
                            {
                                kernelInStack = true;
                                Logger.Info(CultureInfo.InvariantCulture, "ctor of class BusinessPlatform is called from kernel. (Because of the following file- and method names in the stack: stackframe.GetFileName() = '{0}', stckframe.GetMethod().Name = '{1}').", file, method);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Info(CultureInfo.InvariantCulture, "BusinessBlatform.RestrictCallerToKernel():Exception: '{0}'", ex.Message);
            }

            // Any failure while walking the stack leaves the flag false, so the check then throws.
            if (!kernelInStack)
            {
                Logger.Info("ctor of class BusinessPlatform is NOT called from kernel - throw an exception now.");
                throw new ServiceCloudException(ErrorCode.InvalidProgramState, "Do not instantiate class BusinessPlatform directly. Always use 'ServiceCloudKernel.GetService<IBusinessPlatform>()'");
            }
        }

        #endregion

        #region Connect

        /// <summary>
        /// Gets the account state buffer file.
        /// </summary>
        /// <value>The account state buffer file.</value>
        private string AccountStateBufferFile
        {
            get
            {
                // The path is built once and then reused. Reading the path also creates the
                // directory under the common application data folder.
                if (_accountStateBufferFile == null)
                {
                    // Create an insecure filepath in the <Common app data path>\Tallatix-directory
                    _accountStateBufferFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    _accountStateBufferFile = Path.Combine(_accountStateBufferFile, "Tallatix");
                    if (!Directory.Exists(_accountStateBufferFile))
                    {
                        Directory.CreateDirectory(_accountStateBufferFile);
                    }
                    _accountStateBufferFile = Path.Combine(_accountStateBufferFile, "Tallatix.ServiceCloud.Core.AccountState.xml");
                }
                return _accountStateBufferFile;
            }
        }

        /// <summary>
        /// Serializes the given <see cref="AccountState"/> to an insecure filepath.
        /// </summary>
        /// <param name="accountState">Current <see cref="AccountState"/></param>
        private void SerializeAccountState(AccountState accountState)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(AccountState));
                // FileMode.Create truncates any existing file, so a partial earlier write is
                // replaced. Write errors are only logged.
                using (System.IO.Stream writer = new System.IO.FileStream(AccountStateBufferFile, FileMode.Create))
                {
                    serializer.Serialize(writer, accountState);
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(CultureInfo.InvariantCulture, "Couldn't serialize AccountState to file {0}.{1}", AccountStateBufferFile, ex.Message);
            }
        }

        /// <summary>
        /// Deserializes the <see cref="AccountState"/> from an insecure filepath.
        /// </summary>
        /// <retruns>Current <see cref="AccountState"/></retruns>
        private AccountState DeSerializeAccountState()
        {
            // Ok is returned when the file is missing or cannot be deserialized. A broken cache
            // never blocks the caller.
            AccountState accountState = AccountState.Ok;
            try
            {
                if (File.Exists(AccountStateBufferFile))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(AccountState));
                    using (System.IO.Stream reader = new System.IO.FileStream(AccountStateBufferFile, FileMode.Open))
                    {
                        accountState = (AccountState)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(CultureInfo.InvariantCulture, "Couldn't deserialize the AccountState from file {0}.{1}", AccountStateBufferFile, ex.Message);
            }
            return accountState;
        }

        #endregion

        #region Kernel wrapper code generation

        /// <summary>
        /// Gets an <see cref="object"/> by its registered Com ProgId. Use only in legacy stuff calling over Rot, in .NET use <see cref="GetService(String)"/>.
        /// </summary>
        /// <param name="service">ProgId of the service to retireve</param>
        /// <retruns>Proxy object as <see cref="Object"/></retruns>
        public object GetIDispatchService(string service)
        {
            return ServiceCloudKernel.GetComponent(service);
        }


        /// <summary>
        /// Logs off any user that uses the kernel, i.e. the current SSO-Token
        /// </summary>
        public void LogOff()
        {
            Logger.Info("BusinessPlatform.LogOff called");
            LogonManager.LogOff();
        }

        public IService GetService(string serviceid)
        {
            IService service = ServiceCloudKernel.GetService(serviceid);
            // Services are tied to this platform instance only when the kernel returns one. Null
            // is passed through.
            if (service != null)
            {
                service.BusinessPlatform = this;
            }

            return service;
        }

        public T GetService<T>() where T : class, IService
        {
            T service = ServiceCloudKernel.GetService<T>();

            if (service != null)
            {
                service.BusinessPlatform = this;
            }

            return service;
        }

        public ProductInfo ProductInfo
        {
            get;
            set;
        }

        public void RefreshProductInfo()
        {
            try
            {
                ProductInfo = Environment.ProductInfo;

                // At least one of license key and serial number must be set. Only both being empty
                // is rejected.
                if (string.IsNullOrEmpty(ProductInfo.LicenseKey) && string.IsNullOrEmpty(ProductInfo.SerialNumber))
                {
                    throw new ServiceCloudException(ErrorCode.InvalidProgramState, "LicenseKey (DB-Guid) and SerialNumber are null or empty in LxContextHelp component. One of the two has to have a value!");
                }
            }
            catch (Exception ex)
            {
                // output for 'normal' program users
                Logger.Error(CultureInfo.InvariantCulture, "{0}, {1}", ex.Message, ex.GetType());
                throw;
            }
        }

        public ServiceCloudException ConvertToServiceCloudException(Exception exception)
        {
            // The platform is assigned before each conversion so that ExceptionHandling works
            // against this instance.
            ExceptionHandling.BusinessPlatform = this;
            return ExceptionHandling.ConvertToServiceCloudException(ErrorCode.Undefined, String.Empty, exception);
        }

        public ServiceCloudException ConvertToServiceCloudException(string userMessage, string errorIdentifier, Exception ex, ServiceCloudExceptionData additionalData)
        {
            ExceptionHandling.BusinessPlatform = this;
            return ExceptionHandling.ConvertToServiceCloudException(CastToErrorCode(errorIdentifier), userMessage, ex, additionalData);
        }

        /// <summary>
        /// Converts a error identifier string to an <see cref="ErrorCode"/>. If the error code is unknown <see cref="ErrorCode.Undefined"/> is being return.
        /// </summary>
        /// <param name="errorIdentifier">error identifier as string</param>
        /// <returns>corresponding error code</returns>
        private static ErrorCode CastToErrorCode(string errorIdentifier)
        {
            try
            {
                // Enum.Parse also accepts numeric strings. A null identifier raises
                // ArgumentNullException, which the ArgumentException handler catches, so null maps
                // to Undefined.
                return (ErrorCode)Enum.Parse(typeof(ErrorCode), errorIdentifier);
            }
            catch (OverflowException)
            { /*Err num overflow*/}
            catch (ArgumentException)
            { /*unknown or empty identifier*/}

            return ErrorCode.Undefined;
        }

        public bool TryResolveException(ServiceCloudException exception)
        {
            ExceptionHandling.BusinessPlatform = this;
            return ExceptionHandling.TryResolveException(exception);
        }

        public OnlineState RefreshOnlineState()
        {
            Environment.RefreshOnlineState();
            // RunWorkerAsync throws if the worker is already running, so a refresh during a
            // running detection only reuses that run.
            if (!_bwRefreshOnlineStateAsync.IsBusy)
            {
                _bwRefreshOnlineStateAsync.RunWorkerAsync();
            }
            // The returned value is the state at call time. The settled state arrives later
            // through OnlineStateDetermined.
            return OnlineState;

        }

        private void BwRefreshOnlineStateAsyncDoWork(object sender, DoWorkEventArgs e)
        {
            // The worker polls every 50 ms for at most 30000 ms (30 s), so a state stuck at
            // Detecting gives up after about 600 polls and reports whatever OnlineState returns at
            // that point.
            DateTime timeOut = DateTime.Now.AddMilliseconds(30000);
            while (OnlineState == OnlineState.Detecting)
            {
                if (timeOut < DateTime.Now)
                {
                    break;
                }
                System.Threading.Thread.Sleep(50);
            }
            e.Result = OnlineState;
        }

        private void BwRefreshOnlineStateAsyncRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If the worker failed, reading e.Result throws. The catch then reports Offline
                // instead of passing the error on.
                OnOnlineStateDetermined((OnlineState)e.Result);
            }
            catch (Exception ex)
            {
                Logger.Info(ex, "Error while determining onlineState:" + ex.Message);
                OnOnlineStateDetermined(OnlineState.Offline);
            }

        }

        public ILinkText OnlineStateText
        {
            get
            {
                LinkText lt = new LinkText();

                string nl = System.Environment.NewLine;

                // OnlineState is read once here, so this may trigger the platform probe. States
                // not listed leave the text empty.
                switch (OnlineState)
                {
                    case OnlineState.TallatixPlatformOffline:
                        lt.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.MessagePlatformUnavailable).Replace("@NL@", nl);
                        break;
                    case OnlineState.Undefined:
                        lt.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.MessageUncheckedState).Replace("@NL@", nl);
                        break;
                    case OnlineState.Detecting:
                        lt.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.MessageDetectingState).Replace("@NL@", nl);
                        break;
                    case OnlineState.Offline:
                        lt.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.MessageOffline).Replace("@NL@", nl);
                        // The link start assumes the message ends with "hier" followed by one more
                        // character. For example, a 50-character text gives start 45 and covers
                        // characters 45 to 48.
                        int startIndex = lt.Text.Length - "hier".Length - 1;
                        lt.AddTextLink(startIndex, "hier".Length, "");
                        break;
                    case OnlineState.Online:
                        lt.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.MessageOnline).Replace("@NL@", nl);
                        break;

                }
                return lt;
            }
        }

        public event EventHandler<OnlineStateDeterminedEventArgs> OnlineStateDetermined;

        private void OnOnlineStateDetermined(OnlineState onlineState)
        {
            var eventHandler = OnlineStateDetermined;
            if (eventHandler != null)
            {
                OnlineStateDeterminedEventArgs oea = new OnlineStateDeterminedEventArgs();
                oea.OnlineState = onlineState;
                eventHandler(this, oea);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Check validate the implementation")]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Both getters create their manager on first access, so these checks always
                    // see an instance, even one created only here.
                    if (LogonManager != null)
                    {
                        LogonManager.SessionTokenChanged -= OnLogonManagerSessionTokenChanged;
                        LogonManager.Dispose();
                    }
                    if (ServiceInfosManager != null)
                    {
                        ServiceInfosManager.Dispose();
                    }
                    _bwRefreshOnlineStateAsync.Dispose();
                    _logonManager.Dispose();
                    _serviceInfosManager.Dispose();
                }
            }
            // The flag is set even when disposing is false, so later calls do nothing.
            _disposed = true;
        }

        #endregion

        #region RemoteService

        public AccountCreatingState AccountCreatingState
        {
            get;
            set;
        }

        #endregion

        #region ServiceInfo

        public bool IsServiceAvailable(string serviceId, string product, string version)
        {
            return false;
        }


        /// <summary>Retrieves the availability state of the given service.
        /// </summary>
        /// <param name="serviceId">The service id of the service to check for the availability state.</param>
        /// <param name="product">product of the service</param>
        /// <param name="version">version number of product</param>
        public void IsServiceAvailableAsync(string serviceId, string product, string version)
        { 
        }


        public ReadOnlyCollection<IServiceInfo> GetAvailableServices(string product, string version, bool forceRefresh)
        {
            return new ReadOnlyCollection<IServiceInfo>(new List<IServiceInfo>());
        }

        public IServiceInfo GetServiceInfo(string serviceId, string product, string version)
        {
            return new ServiceInfo();
        }


        public void GetServiceInfoAsync( string serviceId, string product, string version)
        {
        }



        #endregion

        /// <summary>
        /// Gives indexed access to the URLs of the business platform.
        /// </summary>
        private class UrlIndexer : IUrlInformation
        {
            private readonly BusinessPlatform _owner;

            public UrlIndexer(BusinessPlatform owner)
            {
                _owner = owner;
            }

            public Uri this[UrlType index]
            {
                get
                {
                    return _owner.GetUrl(index);
                }
            }
        }

    }
}
