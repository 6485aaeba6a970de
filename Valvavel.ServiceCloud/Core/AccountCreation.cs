/*
 * Builds a registration request from product data, sends it encrypted to one of two registration
 * web services, and stores the decrypted certificate that comes back. Both public CreateAccount
 * overloads end in the private CreateAccount(ProductInfo). The string overload validates its
 * arguments and derives the five-character product code first, while the parameterless one takes
 * the product info held by the kernel's business platform. The private method tracks progress in a
 * volatile state field and picks the legacy RegistrationService proxy or a DesktopAuth client by
 * Environment.ProductInfo.UpdateGuaranteeModel. It hands every failure to ExceptionHandling for
 * conversion, and the lazily created proxy is released by Dispose.
 */
using System;
using System.Globalization;
using System.Text;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService;
using Valvavel.ServiceCloud.Core.WebServices;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Dieser Code ist eigentlich eher fuer die Atlantik-Api noetig.
    /// </summary>
    internal class AccountCreation : IDisposable
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Combined with BasicCommandUrl; the leading slash makes it replace any path of the base
        /// URL, keeping scheme, host and port.
        /// </summary>
        private const string RegServicePath = "/open/Registration/V1.0/RegistrationService";
        /// <summary>
        /// One instance per AccountCreation, which encrypts the request, supplies EncryptedKeyIV
        /// and decrypts the returned certificate.
        /// </summary>
        private readonly MessageEncryption _messageEncryption;
        private RegistrationService _regService;
        /// <summary>
        /// Read by the re-entry guard in CreateAccount(ProductInfo); volatile makes each read see
        /// the latest write from any thread.
        /// </summary>
        private volatile AccountCreatingState _accountCreatingState;
        private readonly CultureInfo _ci = CultureInfo.CurrentCulture;

        public AccountCreation()
        {
            _messageEncryption = new MessageEncryption();
        }

        /// <summary>
        /// Created on first use and cached, so later reads return the same proxy even if the
        /// kernel's URL or proxy settings change afterwards. Only the branch taken when
        /// UpdateGuaranteeModel is false reads it.
        /// </summary>
        private RegistrationService RegistrationService
        {
            get
            {
                if (_regService == null)
                {
                    // Register service
                    _regService = new RegistrationService();
                    {
                        _regService.Timeout = 30000;
                        if (!string.IsNullOrEmpty(ServiceCloudKernel.BusinessPlatform.BasicCommandUrl.OriginalString))
                        {
                            _regService.Url = new Uri(ServiceCloudKernel.BusinessPlatform.BasicCommandUrl, RegServicePath).ToString();
                        }
                        var proxy = Environment.GetConfiguredProxy();
                        if (proxy != null)
                        {
                            _regService.Proxy = proxy;
                        }
                        return _regService;
                    }
                }
                return _regService;
            }
        }

        /// <summary>
        /// Returns true once the private overload finishes without throwing; every failure arrives
        /// as an exception, never as false.
        /// </summary>
        public bool CreateAccount(string serialNumber, string licenseKey, string productId9Digit, string version)
        {
            Logger.Info(String.Format(_ci, "Call IBusinessPlatform:CreateAccount(serialNumber={0}, licKey={1}, productId9Digit={2}, version={3})",serialNumber,string.IsNullOrEmpty(licenseKey) ? string.Empty : "***",productId9Digit,version));
            // This overload requires UpdateGuaranteeModel to be true, so its request takes the
            // DesktopAuth branch below.
            if (!Environment.ProductInfo.UpdateGuaranteeModel)
            {
                throw new InvalidOperationException("Cannot use the deprecated RegistrationService in this method. It is intended to be used only with DesktopAuthWSService\r\n (use it because 'UpdateGuaranteeModel' is false) ");
            }
            // examine input params
            if (string.IsNullOrEmpty(serialNumber))
            {
                throw new ArgumentException("serialnumber must not be null or empty");
            }
            if (string.IsNullOrEmpty(licenseKey))
            {
                throw new ArgumentException("licenseKey must not be null or empty");
            }
            if (string.IsNullOrEmpty(productId9Digit))
            {
                throw new ArgumentException("productId9Digit must not be null or empty");
            }
            // Together with the null check this keeps Substring(0, 5) inside the string; e.g.
            // "123456789" gives product "12345", and longer ids pass too.
            if (productId9Digit.Length < 9)
            {
                throw new ArgumentException(string.Format("productId9Digit ({0}) must be at least 9 digits", productId9Digit));
            }
            if (string.IsNullOrEmpty(version))
            {
                throw new ArgumentException("version must not be null or empty");
            }
            string product = string.Empty;
            try
            {
                product = productId9Digit.Substring(0, 5);
            }
            catch (Exception ex)
            {
                string message = string.Format(_ci,"Error {0}.Substring(0, 5)", productId9Digit);
                Logger.Fatal(message);
                throw new ServiceCloudException("Account creation failed in Servicecloud.Core, invalid argument 'productId'",message, ex);
            }

            // create account
            CreateAccount(new ProductInfo
            {
                LicenseKey = licenseKey,
                SerialNumber = serialNumber,
                ProductId9Digit = productId9Digit,
                Product = product,
                Version = version,
                Application = string.Empty,
                SystemId = string.Empty,
                Components = string.Empty
            });
            return true;
        }

        /// <summary>
        /// Uses the platform's product info without the argument checks of the other overload.
        /// </summary>
        public void CreateAccount()
        {
            CreateAccount(ServiceCloudKernel.BusinessPlatform.ProductInfo);
        }

        /// <summary>
        /// While another creation is InProgress this returns at once, without waiting and without
        /// error, so that call stores no certificate. Success ends in LoggedIn; any exception ends
        /// in Failed and is rethrown after conversion.
        /// </summary>
        private void CreateAccount(ProductInfo productInfo)
        {
            if (_accountCreatingState == AccountCreatingState.InProgress)
            {
                return;
            }
            _accountCreatingState = AccountCreatingState.InProgress;
            try
            {
                Logger.Info(string.Format("Create account with {0}", productInfo));
                
                // create account creation request
                string accountCreationRequest = CreateAccountCreationRequest(productInfo,GetUserInfos(), false);

                // request certificate
                byte[] encryptedCertificateBytes;

                // False uses the cached legacy proxy, true a fresh DesktopAuth client disposed
                // right after the call; both get the encrypted key/IV, the encrypted request text
                // and the key generator's modulus and exponent.
                if (!Environment.ProductInfo.UpdateGuaranteeModel)
                {
                    Logger.Info(string.Format("Use Registrationservice (deprecated) because the UpdateGuranteeModel = false (from LxContextHelp) "));
                    encryptedCertificateBytes = RegistrationService.requestRegistration(_messageEncryption.EncryptedKeyIV(),_messageEncryption.Encrypt(accountCreationRequest), KeyGenerator.Modulus, KeyGenerator.Exponent);
                }
                else
                {
                    using (DesktopAuthPortTypeClient desktopAuthWebService = DesktopAuthWebservice.GetDesktopAuthServiceProxy())
                    {
                        encryptedCertificateBytes = desktopAuthWebService.requestRegistration(_messageEncryption.EncryptedKeyIV(), _messageEncryption.Encrypt(accountCreationRequest),KeyGenerator.Modulus, KeyGenerator.Exponent);
                    }
                }
                
                // do we have a certificate
                if (encryptedCertificateBytes == null)
                {
                    Logger.Error("Server hasn't sent a certificate - Possible Reasons: No LicenseKEy/Db-Guid, combination of ProduktId and Version not configured in atlantik database");
                    // This throw also lands in the catch below, which overwrites the state with
                    // Failed; the ServiceCloudException then passes unchanged through
                    // ConvertToServiceCloudException.
                    _accountCreatingState = AccountCreatingState.CertificateMissing;
                    throw new ServiceCloudException(ErrorCode.ExPlatformAccountCreation, "Fehler beim Erzeugen des Service-Konto. (Zertifikat ist null)");
                }

                // store certificate
                byte[] certificateBytes = _messageEncryption.Decrypt(encryptedCertificateBytes);
                Core.Certificate.StoreCertificate(certificateBytes);

                _accountCreatingState = AccountCreatingState.LoggedIn;               
            }
            catch (Exception ex)
            {
                // Holds the license key, which the message masks as "***" unless it is empty.
                string productId = productInfo.LicenseKey;
                string message = string.Format(_ci,
                    "CreateAccount failed for licenseKey '{0}'. \r\nType: {1} \r\nMessage: {2}. UpdateGuaranteeModel={3}", 
                    string.IsNullOrEmpty(productId) ? "licenseKey(dbguid) is null or empty" : "***", 
                    ex.GetType(),
                    ex.Message, 
                    productInfo.UpdateGuaranteeModel);

                //columnproductversion_id constraint
                if (ex.Message.Contains(@"column ""productversion_id"" violates not-null constraint"))
                {
                    message += string.Format(_ci, "\nHint: productversion (combination of product: {0} and version: {1}) does not exist in atlantik", productInfo.Product, productInfo.Version);
                }
                Logger.Error(ex, message);
                _accountCreatingState = AccountCreatingState.Failed;

                throw ExceptionHandling.ConvertToServiceCloudException(ErrorCode.ExPlatformAccountCreation,message,ex);
            }
        }

        /// <summary>
        /// Writes newline-terminated KEY=value lines in fixed order: GUID (license key), PRODUCT,
        /// VERSION, COMPONENTS, DBUSER (always Default), optional serial_no, then
        /// PRODUCT_MATERIAL_NUMBER without a trailing newline when the id is non-empty. E.g. key K,
        /// product 12345, version 1, empty components, id 123456789 gives
        /// "GUID=K\nPRODUCT=12345\nVERSION=1\nCOMPONENTS=\nDBUSER=Default\nPRODUCT_MATERIAL_NUMBER=123456789".
        /// </summary>
        private static string CreateAccountCreationRequest(ProductInfo productinfo, StringBuilder userInfos, bool includeSerialNumber)
        {
            // create request
            StringBuilder requestStringBuilder = new StringBuilder()
                .Append("GUID=")
                .Append(productinfo.LicenseKey)
                .Append('\n')
                .Append("PRODUCT=")
                .Append(productinfo.Product)
                .Append('\n')
                .Append("VERSION=")
                .Append(productinfo.Version)
                .Append('\n')
                .Append("COMPONENTS=")
                .Append(productinfo.Components)
                .Append('\n')
                .Append("DBUSER=")
                .Append("Default")
                .Append('\n');
            
            if (includeSerialNumber)
            {
                requestStringBuilder.Append("serial_no=")
                    .Append(productinfo.SerialNumber)
                    .Append('\n');
            }
            if (!string.IsNullOrEmpty(productinfo.ProductId9Digit))
            {
                requestStringBuilder.Append("PRODUCT_MATERIAL_NUMBER=")
                    .Append(productinfo.ProductId9Digit);
            }
            //append and return user info
            requestStringBuilder.Append(userInfos);
            return requestStringBuilder.ToString();
        }

        /// <summary>
        /// Returns an empty builder, so appending it leaves the request text unchanged.
        /// </summary>
        private static StringBuilder GetUserInfos()
        {
            StringBuilder sb = new StringBuilder();
            return sb;
        }

        #region IDisposable Methods

        /// <summary>
        /// Disposes the cached registration proxy.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected bool Disposed;

        /// <summary>
        /// A second call finds Disposed set and does nothing; the proxy is disposed only on the
        /// explicit path and only if the RegistrationService property created it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    if (_regService != null)
                    {
                        _regService.Dispose();
                    }
                }
            }
            Disposed = true;
        }

        #endregion
    }
}
