/*
 * Keeps the current session token and obtains it by logging on, either with an e-mail and password
 * or with a locally stored certificate that account creation can produce first. Every assignment
 * through the SessionToken property copies the token value into Environment.SetSSOToken and raises
 * SessionTokenChanged. LogOn and IsSessionTokenValid both call
 * BusinessPlatform.InitFromDiscoveryUrl first, so BusinessPlatform must be assigned before either
 * is used. LogOff notifies the server and always clears the SSO token, even when that call fails.
 */
using System;
using System.Globalization;
using Valvavel.Core.Diagnostics.Logging;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace Valvavel.ServiceCloud.Core {
    /// <summary>
    /// Login/Ticket management
    /// </summary>
    internal sealed class LogonManager : IDisposable {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private SessionToken _sessionToken;

        /// <summary>
        /// Gets or sets the current used session token.
        /// </summary>
        public SessionToken SessionToken {
            get { return _sessionToken; }

            set {
                // Assigning the token that is already held returns early, so the SSO token is not
                // rewritten and no change event fires.
                if (_sessionToken == value) {
                    return;
                }

                _sessionToken = value;

                // A null token or one with an empty value both map to an empty SSO token.
                if (value == null || string.IsNullOrEmpty(value.Value)) {
                    Environment.SetSSOToken(string.Empty);
                }
                else {
                    Environment.SetSSOToken(value.Value);
                }
                OnSessionTokenChanged();
            }
        }

        public BusinessPlatform BusinessPlatform { get; set; }

        public SessionToken LogOnWithUser(string email, string password) {
            string tokenString = WebCommunication.LogOn(email, password);
            // Goes through the setter, so the SSO token is set and SessionTokenChanged fires;
            // unlike LogOn, no discovery initialization or reuse of an existing token happens
            // here.
            SessionToken = new SessionToken(tokenString);
            return SessionToken;
        }

        public SessionToken LogOn(Credentials credentials, bool forceNewToken, bool autoCreateAnonymousAccount) {
            BusinessPlatform.InitFromDiscoveryUrl();

            if (credentials == null) {
                throw new ArgumentNullException("credentials");
            }

            // Without forceNewToken, a token the server still accepts is returned as is and none
            // of the steps below run.
            if (!forceNewToken && IsSessionTokenValid()) {
                return SessionToken;
            }

            // This case is only logged; no logoff or certificate deletion happens here.
            if (!Certificate.CertificateExists() && Certificate.ServiceCloudCertificates.Count > 0) {
                Logger.Info(CultureInfo.InvariantCulture,
                "WOULD/Could NOW LogOff and Delete certificate because it is not for the current db guid. Certificate.CertificateExists() is false AND Certificate.ServiceCloudCertificates.Count > 0");
            }

            BusinessPlatform.RefreshProductInfo();

            string ssoToken = null;

            switch (credentials.Mode) {
                case Credentials.LogonMode.UsePersonalAccount:
                    // At this point the flag only means a certificate exists; the next step also
                    // checks it with IsValid.
                    bool hasValidCertificate = Certificate.CertificateExists();

                    // hasValidCertificate is cleared after deletion, so an invalid certificate
                    // is deleted and account creation below is triggered for it.
                    if (hasValidCertificate && !Certificate.IsValid()) {
                        Certificate.DeleteCertificate();
                        hasValidCertificate = false;
                    }

                    if (!hasValidCertificate) {
                        if (autoCreateAnonymousAccount) {
                            try {
                                using (var accountCreation = new AccountCreation()) {
                                    accountCreation.CreateAccount();
                                }
                            }
                            catch (Exception) {
                                // Clearing the token through the setter empties the SSO token and
                                // notifies listeners before the original exception is rethrown.
                                this.SessionToken = null;
                                throw;
                            }
                        }
                        else {
                            Logger.Info("no valid certificate found, and autoCreateAccount==false, ServiceCloudException:AccountCreationFailed is thrown.");
                            SessionToken = null;
                            throw new ServiceCloudException(ErrorCode.AccountCreationFailed, "no valid certificate found, and autoCreateAccount==false");
                        }
                    }

                    // The certificate is loaded only after any account creation above, so a newly
                    // created one is used for the logon.
                    ssoToken = WebCommunication.LogOn(Certificate.LoadCertificate(), BusinessPlatform.ProductInfo);
                    break;

                case Credentials.LogonMode.UseUserAccount:
                    ssoToken = WebCommunication.LogOn(credentials.EMail, credentials.Password);
                    break;
            }

            // A null token results either from a logon call returning null or from a mode that
            // neither case handles.
            if (ssoToken == null) {
                SessionToken = null;
                throw new ServiceCloudException(ErrorCode.ServicePagePlatformError, 
                    "no token received in Logon(Credentials,bool,bool)");
            }

            // Failures from building the token or updating product infos are converted to
            // ServiceCloudException; a token assigned before the failure stays set.
            try {
                SessionToken = new SessionToken(ssoToken);

                if (!Environment.ProductInfo.UpdateGuaranteeModel) {
                    Logger.Info("Call 'UpdateProductInfos' because UpdateGuaranteeModel is false");
                    WebCommunication.UpdateProductInfos(BusinessPlatform.ProductInfo);
                }
            }
            catch (Exception e) {
                throw ExceptionHandling.ConvertToServiceCloudException(ErrorCode.ServicePagePlatformError, "UpdateProductInfos failed", e);
            }
            return SessionToken;
        }
        

        /// <summary>Tests if the current sessionToken is valid.</summary>
        /// <returns>true if the current sessionToken is valid.</returns>
        public bool IsSessionTokenValid() {
            BusinessPlatform.InitFromDiscoveryUrl();

            // The checks short-circuit, so the server is only asked when a non-empty token value
            // exists.
            return SessionToken != null
                && !string.IsNullOrEmpty(SessionToken.Value)
                && WebCommunication.IsTokenValid(SessionToken.Value);
        }

        /// <summary>
        /// Performs a logoff with the Unternehmensserver.
        /// </summary>
        public void LogOff() {
            Logger.Info("LogonManager.LogOff() entered");
            try {
                if (IsSessionTokenValid()) {
                    // Tests the Personalized flag, so it is matched even when other account state
                    // flags are set too.
                    if ((BusinessPlatform.AccountState & AccountStates.Personalized) == AccountStates.Personalized) {
                        Logger.Info("will call ServicePage.removeUserAssociation because AccountState is Personalized ");
                        WebCommunication.LogOff(_sessionToken.Value, true/*isPersonalized*/);
                    }
                    else {
                        Logger.Info("will not call ServicePage.removeUserAssociation because AccountState is not Personalized ");
                        WebCommunication.LogOff(_sessionToken.Value, false/*isPersonalized*/);
                    }

                    // The value is emptied on the token object itself, so other holders of the
                    // same instance see it cleared; the field is then reset directly, bypassing
                    // the setter, so SessionTokenChanged does not fire.
                    _sessionToken.Value = string.Empty;
                    _sessionToken = null;
                }
                else {
                    Logger.Info("SessionToken is null, empty or invalid - no logoff with atlantic/bizplatform server necessary");
                }

                Logger.Info("Successfully logged off");
            }
            catch (Exception e) {
                Logger.Error(string.Format(CultureInfo.CurrentCulture,
                    "Exception in LogOff: {0}\r\n{1}\r\n{2}", e.Message, e.GetType(), e.StackTrace));
            }
            finally {
                // Runs whether or not the server logoff succeeded, so the environment never keeps
                // a stale SSO token.
                Environment.SetSSOToken(string.Empty);
                Logger.Info("ssotoken in LxContexthelp removed");
            }
        }

        private void OnSessionTokenChanged() {
            // Copying the delegate to a local first means a subscriber removed in the meantime
            // cannot turn it null between the check and the call.
            EventHandler<EventArgs> handler = SessionTokenChanged;
            if (handler != null) {
                handler(this, new EventArgs());
            }
        }

        public event EventHandler<EventArgs> SessionTokenChanged;

        private bool _disposed;

        /// <summary>
        /// Only records disposal; a second call returns at once, and no resources are released.
        /// </summary>
        public void Dispose() {
            if (_disposed) {
                return;
            }

            _disposed = true;
        }
    }
}
