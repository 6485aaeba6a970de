/*
 * Wraps the business platform's SOAP services behind static methods for logon, logoff, token
 * checks, service listing, product registration and fetching the administration URL, registration
 * URL and account state. Each method obtains a proxy from a factory, uses it inside a using block
 * and disposes it; the factories take endpoint addresses from the static BasicCommandUrl and
 * OpenSSOLoginUrl properties when these are set. Authentication calls pick between the older login
 * service and the desktop authentication client according to
 * Environment.ProductInfo.UpdateGuaranteeModel. Caught failures are logged and rethrown as
 * ServiceCloudException, mostly through ExceptionHandling.ConvertToServiceCloudException.
 */
using System;
using System.Globalization;
using System.Text;
using Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService;
using Valvavel.ServiceCloud.Core.Policies;
using Valvavel.ServiceCloud.Core.WebServices;
using System.Web.Services.Protocols;
using System.Net;
using Tallatix.Common.Exceptions;
using LoginService = Valvavel.ServiceCloud.Core.WebServices.LoginService;

namespace Valvavel.ServiceCloud.Core
{
    public sealed class WebCommunication
    {
        private static readonly Valvavel.Core.Diagnostics.Logging.Logger Logger = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Resolved from ServiceCloudKernel on first use and kept in a static field, so all calls
        /// in the process share one instance.
        /// </summary>
        private static IBusinessPlatform _businessPlatform;
        private static IBusinessPlatform BusinessPlatform
        {
            get
            {
                if (_businessPlatform == null)
                    _businessPlatform = ServiceCloudKernel.GetService<IBusinessPlatform>();
                return _businessPlatform;
            }
        }

        /// <summary>
        /// Starts with a slash, so new Uri(BasicCommandUrl, path) keeps only the scheme, host and
        /// port of BasicCommandUrl and replaces any path it carries.
        /// </summary>
        private const string BusinessPlatformServicePath = "/sp/Provisioning/V1.0/BusinessPlatformService";
        /// DEPRECATED for ProductActivation: use AdministrationUrl
        private const string ServicePagePath = "/AG/ServicePage";

        /// <summary>
        /// Base address for the business platform service and the service page; when null, those
        /// proxies keep whatever Url they were created or configured with.
        /// </summary>
        public static Uri BasicCommandUrl { get; set; }

        /// <summary>
        /// Used verbatim through OriginalString as the login service address, with no path
        /// appended.
        /// </summary>
        public static Uri OpenSSOLoginUrl { get; set; }

        /// <summary>
        /// uses currently confiigured businessplatform
        /// </summary>
        private static BusinessPlatformService GetBusinessPlatformService()
        {
            // Configure runs first with the platform instance; the timeout and Url set afterwards
            // override whatever it applied. Timeout is in milliseconds, so calls give up after 30
            // s.
            BusinessPlatformService service = WebServiceConfigurator.Configure(new BusinessPlatformService(), BusinessPlatform);
            service.Timeout = 30000;
            if (BasicCommandUrl != null)
                service.Url = new Uri(BasicCommandUrl, BusinessPlatformServicePath).ToString();
            return service;
        }

        /// <summary>
        /// uses currently confiigured businessplatform
        /// </summary>
        private static LoginService GetLoginService()
        {
            // This proxy does not go through WebServiceConfigurator, so timeout, Url and proxy set
            // here are its only settings.
            LoginService service = new LoginService { Timeout = 30000 };
            if (OpenSSOLoginUrl != null)
                service.Url = OpenSSOLoginUrl.OriginalString;

            // The proxy is assigned only when one is configured; otherwise the service keeps its
            // own default proxy setting.
            IWebProxy proxy = Environment.GetConfiguredProxy();
            if (proxy != null)
                service.Proxy = proxy;
            return service;
        }

        /// <summary>
        /// DEPRECATED for ProductActivation: use AdministrationUrl
        /// uses currently confiigured businessplatform
        /// </summary>
        private static ServicePage GetServicePageService()
        {
            // Like the login service, this proxy skips WebServiceConfigurator; the URL is
            // BasicCommandUrl's host with ServicePagePath.
            ServicePage service = new ServicePage { Timeout = 30000 };
            if (BasicCommandUrl != null)
                service.Url = new Uri(BasicCommandUrl, ServicePagePath).ToString();

            IWebProxy proxy = Environment.GetConfiguredProxy();
            if (proxy != null)
                service.Proxy = proxy;
            return service;
        }


        #region Business Platform
        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        private WebCommunication() { }

        #region LogOn
        /// <summary>
        /// Gets a SOAPHeader with a associated product key
        /// </summary>
        public static string LogOn(string email, string password)
        {
            // Two-step logon: first obtains a token by certificate through the other overload,
            // then passes that token as the third argument of loginWithUser, whose answer replaces
            // it as the result. loginWithUser always goes through the desktop authentication
            // client, whatever UpdateGuaranteeModel says. Failures from either step or from
            // loading the certificate land in the catch below, and the password is masked as ***
            // in the message.
            Logger.Info("Method 'LogOn(email, password ProductInfo productInfo)' entered");
            string result;
            try
            {
                result = LogOn(Certificate.LoadCertificate(), BusinessPlatform.ProductInfo);

                using (DesktopAuthPortTypeClient desktopAuthenticationService = DesktopAuthWebservice.GetDesktopAuthServiceProxy())
                {
                    result = desktopAuthenticationService.loginWithUser(email, password, result);
                }
                SaveOnlineStateRefresh(true);
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "LogOn(userId, password) failed: " + ex.Message);
                var serviceCloudException = ExceptionHandling.ConvertToServiceCloudException(ErrorCode.LogOnError, string.Format(CultureInfo.InvariantCulture, "An error occoured in loginWithUser({0}, ***)", email), ex);
                if (serviceCloudException.ErrorIdentifierEnumeration == ErrorCode.BusinessPlatformNotConnected)
                    SaveOnlineStateRefresh(false);
                throw serviceCloudException;
            }
        }


        /// <summary>
        /// Gets a SOAPHeader with a associated product key
        /// </summary>
        public static string LogOn(byte[] certificate, ProductInfo productInfo)
        {
            Logger.Info("Method 'LogOn(byte[] certificate, ProductInfo productInfo)' entered");

            string result = null;

            // These null checks run before the try block, so ArgumentNullException reaches the
            // caller as is rather than as ServiceCloudException. productInfo is checked first, so
            // with both null the exception names productInfo.
            if (productInfo == null)
            {
                Logger.Error("Missing parameter 'productInfo' - throw ArgumentNullException");
                throw new ArgumentNullException("productInfo");
            }

            if (certificate == null)
            {
                Logger.Error("certificate is null - throw ArgumentNullException");
                throw new ArgumentNullException("certificate");
            }

            try
            {
                // The service choice reads Environment.ProductInfo, not the productInfo argument,
                // whose fields are only sent as call data; the desktop authentication call also
                // sends ProductId9Digit.
                if (!Environment.ProductInfo.UpdateGuaranteeModel)
                {
                    Logger.Info(string.Format("Use Loginservice (deprecated) because  because the UpdateGuranteeModel = false (from LxContextHelp) "));
                    using (LoginService loginService = GetLoginService())
                    {
                        result = loginService.loginWithCert(certificate, productInfo.LicenseKey, productInfo.Product, productInfo.Version, productInfo.Components);
                    }
                }
                else
                {
                    using (DesktopAuthPortTypeClient desktopAuthenticationService = DesktopAuthWebservice.GetDesktopAuthServiceProxy())
                    {
                        result = desktopAuthenticationService.loginWithCert(certificate, productInfo.LicenseKey, productInfo.Product, productInfo.Version, productInfo.Components, productInfo.ProductId9Digit);
                    }
                }

                SaveOnlineStateRefresh(true);
            }
            catch (Exception ex)
            {
                // Every exception here, from the proxy factories or the remote call, is logged and
                // converted with ErrorCode.LogOnError, keeping the original as inner exception.
                Logger.Error(ex, "LogOn(certificate, ProductInfo) failed: " + ex.Message);
                var serviceCloudException = ExceptionHandling.ConvertToServiceCloudException(ErrorCode.LogOnError, string.Format(CultureInfo.InvariantCulture, "LogOn(certificate, ProductInfo) failed: {0}", ex.Message), ex);
                if (serviceCloudException.ErrorIdentifierEnumeration == ErrorCode.BusinessPlatformNotConnected)
                    SaveOnlineStateRefresh(false);
                throw serviceCloudException;

            }
            return result;
        }
        #endregion LogOn

        #region LogOff
        /// <summary>
        /// ends the current session on the server by deleting the session id
        /// </summary>
        public static void LogOff(string token, bool removeUserAssociation)
        {
            // Ends the session in two steps: optionally removes the user association through the
            // service page, then logs the token out on the service chosen by UpdateGuaranteeModel.
            // Only WebException is converted, with ErrorCode.LogOffError; other exceptions pass
            // through unchanged.
            try
            {
                if (removeUserAssociation)
                {
                    Logger.Info("LogOff: call ServicePage.removeUserAssociation");
                    using (ServicePage agServicepageService = GetServicePageService())
                    {
                        try
                        {
                            // A SoapException here is logged and swallowed so that the logout
                            // below still runs; the log text reads it as the server reporting no
                            // user for the token.
                            agServicepageService.removeUserAssociation(token);
                        }
                        catch (SoapException ex)
                        {
                            Logger.Info(string.Format(CultureInfo.CurrentCulture, "In Logoff - removeUserAssociation(): there was no user associated with token. Ignore the exception the server has responded ({0} {1})",
                                                      ex.Message, ex.GetType()));
                        }
                    }
                }
                else
                {
                    Logger.Info("LogOff: do not call ServicePage.removeUserAssociation because param 'removeUserAssociation' is false");
                }

                if (!Environment.ProductInfo.UpdateGuaranteeModel)
                {
                    Logger.Info("Use Loginservice (deprecated) because UpdateGuaranteeModel (from ContextHelp) is false or not set ");
                    using (LoginService loginService = GetLoginService())
                    {
                        loginService.logout(token);
                    }
                }
                else
                {
                    using (DesktopAuthPortTypeClient desktopAuthenticationService = DesktopAuthWebservice.GetDesktopAuthServiceProxy())
                    {
                        desktopAuthenticationService.logout(token);
                    }
                }
            }
            catch (WebException ex)
            {
                Logger.Error(ex, "LogOff failed for token {0}\r\nException: {1}, {2}", token, ex.Message, ex.GetType());
                var serviceCloudException = ExceptionHandling.ConvertToServiceCloudException(ErrorCode.LogOffError, string.Format(CultureInfo.InvariantCulture, "LogOff failed for token {0}", token), ex);
                throw serviceCloudException;
            }
        }

        /// <summary>
        /// Stops the current session by deleting authentication data
        /// </summary>
        public static void LogOff(string token)
        {
            // This overload never removes the user association.
            LogOff(token, false);
        }

        #endregion LogOff

        /// <summary>
        /// Checks whether a SOAPHeader with a associated sessionId is valid on the server
        /// </summary>
        public static bool IsTokenValid(string token)
        {
            // Only WebException is caught and converted, with ErrorCode.IsTokenValidError; a
            // SoapException or any other error from the service propagates unchanged. The same
            // UpdateGuaranteeModel switch as in LogOn decides which service answers.
            try
            {
                if (!Environment.ProductInfo.UpdateGuaranteeModel)
                {
                    Logger.Info("Use Loginservice (deprecated) because UpdateGuaranteeModel (from ContextHelp) is false or not set ");
                    using (LoginService loginService = GetLoginService())
                    {
                        return loginService.isTokenValid(token);
                    }
                }
                // Reached only when UpdateGuaranteeModel is true, since the branch above returns.
                using (DesktopAuthPortTypeClient desktopAuthenticationService = DesktopAuthWebservice.GetDesktopAuthServiceProxy())
                {
                    return desktopAuthenticationService.isTokenValid(token);
                }
            }
            catch (WebException ex)
            {
                Logger.Error(ex, "IsTokenValid failed for token {0}", token);
                var serviceCloudException = ExceptionHandling.ConvertToServiceCloudException(ErrorCode.IsTokenValidError, string.Format(CultureInfo.InvariantCulture, "IsTokenValid failed for token {0}", token), ex);
                if (serviceCloudException.ErrorIdentifierEnumeration == ErrorCode.BusinessPlatformNotConnected)
                    SaveOnlineStateRefresh(false);
                throw serviceCloudException;
            }
        }

        /// <summary>
        /// Transfers all available services from the businessplatform (alle bekannten und verfuegbaren Dienste werden abgefragt)
        /// </summary>
        public static serviceInfo[] GetAvailableServices()
        {
            serviceInfo[] result;
            try
            {
                // Every exception, including a WebException from the 30 s timeout, is converted
                // with ErrorCode.GetAvailableServicesError.
                using (BusinessPlatformService service = GetBusinessPlatformService())
                {
                    result = service.getAvailableServices();
                    SaveOnlineStateRefresh(true);
                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetAvailableServices failed");
                var serviceCloudException = ExceptionHandling.ConvertToServiceCloudException(ErrorCode.GetAvailableServicesError, string.Format(CultureInfo.InvariantCulture, "GetAvailableServices failed"), ex);
                if (serviceCloudException.ErrorIdentifierEnumeration == ErrorCode.BusinessPlatformNotConnected)
                    SaveOnlineStateRefresh(false);
                throw serviceCloudException;
            }
        }

        /// <summary>
        /// Transfers all available services from the businessplatform for the given productID and version productid
        /// </summary>
        [Obsolete("Use GetAvailableSerices(bool)")]
        public static serviceInfo[] GetAvailableServicesForProductVersion(string product, string version)
        {
            // Throws a plain Exception, not a ServiceCloudException, whatever the arguments.
            throw new Exception("Obsolete: GetAvailableServicesForProductVersion(string serviceId, string product, string version) should not be used. Is only for ServiceCenter");
        }

        /// <summary>
        /// get the serviceinfo for a given serviceid
        /// </summary>
        public static serviceInfo GetServiceInfo(string serviceId)
        {
            // Failures are reported with ErrorCode.GetAvailableServicesError and a message naming
            // serviceId.
            serviceInfo result = null;
            try
            {
                using (BusinessPlatformService service = GetBusinessPlatformService())
                {
                    result = service.getServiceInfo(serviceId);
                    SaveOnlineStateRefresh(true);
                    return result;
                }
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format(CultureInfo.InvariantCulture, "GetServiceInfo for service id {0} failed", serviceId);
                Logger.Error(ex, errorMessage);
                var serviceCloudException = ExceptionHandling.ConvertToServiceCloudException(ErrorCode.GetAvailableServicesError, errorMessage, ex);
                if (serviceCloudException.ErrorIdentifierEnumeration == ErrorCode.BusinessPlatformNotConnected)
                    SaveOnlineStateRefresh(false);
                throw serviceCloudException;
            }
        }

        /// <summary>
        /// Ueberträgt an Business-Platform, welche Produktversion erreichbar ist. Protokolliert die letzte Verbindung mit einem Produkt
        /// </summary>
        public static void UpdateProductInfos(ProductInfo productInfo)
        {
            // A null productInfo is ignored and nothing is sent to the server.
            if (productInfo == null)
                return;
            try
            {
                // Builds newline-separated key=value lines; for product X and version 1.0 the text
                // ends with PRODUCT=X and VERSION=1.0, each followed by a line feed.
                StringBuilder builder = new StringBuilder();

                builder.AppendFormat("GUID={0}\n", productInfo.LicenseKey);
                builder.AppendFormat("PRODUCT={0}\n", productInfo.Product);
                builder.AppendFormat("VERSION={0}\n",  productInfo.Version);
              
                Logger.Info(string.Format(CultureInfo.CurrentCulture, "requestAddProduct: licenseKey/DbGuid = {0}; productId = {1}; version = {2}",
                                                                                        productInfo.LicenseKey,
                                                                                        productInfo.Product,
                                                                                        productInfo.Version));
              
              
                // ASCIIEncoding replaces each character outside the 7-bit range with '?', so
                // non-ASCII values reach the server altered.
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte[] bytes = encoding.GetBytes(builder.ToString());
                using (BusinessPlatformService service = GetBusinessPlatformService())
                    service.requestAddProduct(bytes);
                
            }
            catch (Exception ex)
            {
                // Any failure, including one while building or encoding the text, is logged, and
                // the converted exception is thrown directly.
                string errorMessage = string.Format(CultureInfo.CurrentCulture, "UpdateProductInfos failed");
                Logger.Error(ex, errorMessage);
                throw ExceptionHandling.ConvertToServiceCloudException(ErrorCode.IsTokenValidError, errorMessage, ex);
            }
        }
        #endregion

        #region Administration UI (ProductActivation)
        /// <summary>
        /// retrieves the url of administration ui
        /// </summary>
        public static Uri GetAdministrationUrl()
        {
            // The returned string is turned into a Uri, so a null or malformed value from the
            // server fails here and is wrapped the same way as a transport error. The exception is
            // built directly rather than through ConvertToServiceCloudException.
            try
            {
                using (BusinessPlatformService service = GetBusinessPlatformService())
                {
                    return new Uri(service.getAdministrationURL());
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetAdministrationURL() failed");
                throw new ServiceCloudException(ErrorCode.IsTokenValidError, "Die Administrations-Url konnte nicht vom Server geholt werden", ex);
            }
        }
        #endregion

        #region Registration UI

        /// <summary>
        /// retrieves the url of registration ui
        /// </summary>
        public static Uri GetRegistrationUrl()
        {
            // Same pattern as GetAdministrationUrl, applied to the registration address.
            try
            {
                using (BusinessPlatformService service = GetBusinessPlatformService())
                {
                    return new Uri(service.getRegistrationURL());
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetRegistrationURL() failed");
                throw new ServiceCloudException(ErrorCode.IsTokenValidError, "Die Registrierungs-Url konnte nicht vom Server geholt werden", ex);
            }
        }
        #endregion Registration

        #region AccountState
        /// <summary>
        /// retrieves the account state (new for P&A)
        /// </summary>
        public static AccountState GetAccountState()
        {
            try
            {
                using (BusinessPlatformService service = GetBusinessPlatformService())
                {
                    // The server sends the state as an integer; CloudConvert.ConvertToAccountState
                    // maps it to AccountState.
                    int accountState = service.getAccountState();
                    return CloudConvert.ConvertToAccountState(accountState);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetAccountState() failed");
                throw new ServiceCloudException(ErrorCode.IsTokenValidError, "Der AccountState konnte nicht vom Server geholt werden", ex);
            }
        }
        #endregion


        #region Helper
        private static void SaveOnlineStateRefresh(bool isOnline)
        {
        }
        #endregion
    }
}
