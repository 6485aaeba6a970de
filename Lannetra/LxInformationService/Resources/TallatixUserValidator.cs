/*
 * Web API Basic-authentication attribute: each instance loads the configured users into a
 * dictionary when it is constructed. On every request it decodes the Authorization header and
 * checks the name and password against that dictionary; on refusal it adds a WWW-Authenticate
 * challenge to the 401 response. Stored secrets are either plain text or Base64 DPAPI blobs bound
 * to the local machine and to entropy derived from the assembly version. The static Encrypt
 * routine rewrites the per-user configuration file, encrypting plain secrets and adding default
 * entries. A separate self-test user is accepted only while StartupSelftest has a request in
 * flight.
 */
using Valvavel.Core.Diagnostics.Logging;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace Lannetra.LxInformationService.Resources
{
    public class TallatixUserValidator : AuthorizeAttribute
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Maps user name to configuration entry and is filled once by the constructor; secrets are
        /// kept as stored and decrypted at each validation.
        /// </summary>
        private readonly Dictionary<string, AutorisationConfigElement> _userDict = new Dictionary<string, AutorisationConfigElement>();
        private const string WWWAuthenticateHeader = "WWW-Authenticate";

        public TallatixUserValidator()
        {
            // Configuration read errors are rethrown, so a bad section makes construction fail.
            ReadAndDecryptConfig();
        }


        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            var identity = ParseAuthorizationHeader(actionContext.Request);
            try
            {

                // A missing or unusable Basic header yields null and a refusal. Validate signals a
                // bad login by throwing, and the catch turns that into false.
                if (identity != null)
                {
                    Validate(identity.Name, identity.Password);
                    return true;    //False will return HTTP 401 response - (Unauthorised)
                }
                return false;
            }
            catch (Exception exc)
            {
                ValvavelLogger.Warn("Autorise Exception:" + exc.Message);
                return false;
            }
        }

        protected override void HandleUnauthorizedRequest(HttpActionContext actionContext)
        {
            // The base call sets the 401 response; the challenge header is added only when that
            // response exists.
            base.HandleUnauthorizedRequest(actionContext);
            if (actionContext.Response != null)
            {
                Challenge(actionContext.Request, actionContext.Response);
            }
        }

        protected virtual BasicAuthenticationIdentity ParseAuthorizationHeader(
          HttpRequestMessage request)
        {
            string authHeader = null;
            AuthenticationHeaderValue auth = request.Headers.Authorization;
            // The scheme comparison is case-sensitive, so only the exact text "Basic" is accepted.
            if (auth != null && auth.Scheme == "Basic")
                authHeader = auth.Parameter;

            if (string.IsNullOrEmpty(authHeader))
                return null;

            // Decodes with the system default code page; for example, a header whose text is
            // "name:pass" yields name "name" and password "pass".
            authHeader = Encoding.Default.GetString(Convert.FromBase64String(authHeader));


            string[] tokens = authHeader.Split(':');
            // A decoded value without a colon gives a single token and no identity.
            if (tokens.Length < 2)
                return null;

            return new BasicAuthenticationIdentity(tokens[0], tokens[1]);
        }


        private void Challenge(HttpRequestMessage request, HttpResponseMessage response)
        {
            // The realm is the host name the client used, for example Basic realm="localhost".
            string host = request.RequestUri.DnsSafeHost;
            response.Headers.Add(WWWAuthenticateHeader,
              string.Format("Basic realm=\"{0}\"", host));
        }

        public void Validate(string userName, string password)
        {
            // Each check below either returns normally on success or throws FaultException, which
            // IsAuthorized turns into a refusal. The self-test user needs an exact name match, an
            // active self-test and the per-process password.
            ValvavelLogger.Debug(string.Format("Validate user='{0}'", userName));

            // Selftest User
            if (userName.Equals("selftestuser", StringComparison.Ordinal) && StartupSelftest.SelfTestInProgress &&
                StartupSelftest.Password.Equals(password, StringComparison.Ordinal))
                return;

            // The name "accessdenied" is always refused, and lookups are case-sensitive because
            // the dictionary uses the default comparer.
            if (userName.Equals("accessdenied") || !_userDict.ContainsKey(userName))
            {
                ValvavelLogger.Warn("Unknown user, send FaultException.");
                throw new FaultException("Unknown Username or Incorrect Password");
            }

            // Plain entries compare the password as ordinary text; all other entries hold a DPAPI
            // blob that is decrypted first.
            if (_userDict[userName].Plain)
            {
                if (!password.Equals(_userDict[userName].Secret))
                {
                    ValvavelLogger.Warn("Wrong password, send FaultException.");
                    throw new FaultException("Unknown Username or Incorrect Password");
                }
                return;
            }

            // A secret that fails to decrypt, for example one written on another machine or by
            // another assembly version, throws from DecryptString and also ends as a refusal.
            if (!SecureStringEqual(DecryptString(_userDict[userName].Secret), ToSecureString(password)))
            {
                ValvavelLogger.Warn("Wrong password, send FaultException.");
                throw new FaultException("Unknown Username or Incorrect Password");
            }
        }


        /// <summary>
        /// Carries the decoded password alongside the name; the authentication type is always
        /// "Basic".
        /// </summary>
        public class BasicAuthenticationIdentity : GenericIdentity
        {
            public BasicAuthenticationIdentity(string name, string password)
              : base(name, "Basic")
            {
                Password = password;
            }

            public string Password { get; set; }
        }

        private void ReadAndDecryptConfig()
        {
            try
            {
                // A missing section leaves the dictionary empty, so only the self-test user can
                // authenticate.
                AutorisationConfigSection authSect = ConfigurationManager.GetSection(AutorisationConfigSection.SectionName) as AutorisationConfigSection;
                if (authSect != null)
                {
                    foreach (AutorisationConfigElement el in authSect.ConnectionManagerEndpoints)
                    {
                        // When names repeat, the first entry read is kept.
                        if (!_userDict.ContainsKey(el.Name))
                        {
                            _userDict.Add(el.Name, el);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "Error on read app.config '" + AutorisationConfigSection.SectionName + "':" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Encrypts every plain secret in place and adds the "easy" and "user" entries when they
        /// are absent, then saves only the modified parts. Failures are logged as warnings and not
        /// rethrown.
        /// </summary>
        public static void Encrypt()
        {
            try
            {
                bool hasUser = false;
                bool hasEasy = false;
                Configuration configFile;
                AutorisationConfigSection secSect = GetConfigSection(out configFile);
                if (secSect != null)
                {
                    foreach (AutorisationConfigElement each in secSect.ConnectionManagerEndpoints)
                    {
                        // Names are matched case-insensitively here, unlike the case-sensitive
                        // lookup in Validate.
                        if (each.Name.Equals("easy", StringComparison.OrdinalIgnoreCase))
                            hasEasy = true;
                        else if (each.Name.Equals("user", StringComparison.OrdinalIgnoreCase))
                            hasUser = true;

                        // Once encrypted, the entry is flagged non-plain, so running Encrypt again
                        // leaves it unchanged.
                        if (each.Plain)
                        {
                            each.Secret = EncryptString(ToSecureString(each.Secret));
                            each.Plain = false;
                        }
                    }


                    if (!hasEasy)
                    {
                        secSect.ConnectionManagerEndpoints.Add(
                         new AutorisationConfigElement
                         {
                             Name = "easy",
                             Plain = false,
                             Secret = EncryptString(ToSecureString("<default-password>"))
                         });
                    }
                    if (!hasUser)
                    {
                        secSect.ConnectionManagerEndpoints.Add(
                         new AutorisationConfigElement
                         {
                             Name = "user",
                             Plain = false,
                             Secret = EncryptString(ToSecureString("password"))
                         });
                    }
                }
                // Saved even when the section is absent. RefreshSection makes the next GetSection
                // read the file again instead of using the cached copy.
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(AutorisationConfigSection.SectionName);
            }
            catch (ConfigurationErrorsException exc)
            {
                ValvavelLogger.Warn(exc.GetType().Name + " writing app settings: " + exc.Message + "\r\n" + exc.BareMessage);
                // Logs each individual configuration error after the summary.
                foreach (var error in exc.Errors)
                {
                    ValvavelLogger.Warn(error.GetType().Name + ": " + error);
                }
            }
            catch (Exception exc)
            {
                ValvavelLogger.Warn(exc.GetType().Name + " writing app settings: " + exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Works on the per-user roaming configuration file, which is seeded from the application's
        /// own configuration file if it does not exist yet. Returns null when the section is
        /// absent.
        /// </summary>
        public static AutorisationConfigSection GetConfigSection(out Configuration configFile)
        {
            System.Configuration.Configuration applicationConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
            System.Configuration.ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();
            configFileMap.ExeConfigFilename = applicationConfiguration.FilePath;

            CopyExeConfigToUserConfigIfRequired(configFileMap);
            configFile = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
            return (configFile.GetSection(AutorisationConfigSection.SectionName) as AutorisationConfigSection);
        }
        private static void CopyExeConfigToUserConfigIfRequired(System.Configuration.ExeConfigurationFileMap configFileMap)
        {
            System.Configuration.Configuration roamingConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Copies only when the roaming file is missing and the application file exists, so an
            // existing roaming file is never overwritten; the target directory is created first.
            if (!System.IO.File.Exists(configFileMap.ExeConfigFilename) && File.Exists(roamingConfig.FilePath))
            {
                FileInfo fi = new FileInfo(configFileMap.ExeConfigFilename);
                if (fi.Directory != null) fi.Directory.Create();
                File.Copy(roamingConfig.FilePath, configFileMap.ExeConfigFilename);
            }
        }

        #region encryption/decryption code
        private bool SecureStringEqual(SecureString secureString1, SecureString secureString2)
        {
            if (secureString1 == null)
                throw new ArgumentNullException("s1");
            if (secureString2 == null)
                throw new ArgumentNullException("s2");

            // Different lengths return false before any unmanaged copy is made.
            if (secureString1.Length != secureString2.Length)
                return false;

            IntPtr ptr1 = IntPtr.Zero;
            IntPtr ptr2 = IntPtr.Zero;
            try
            {
                ptr1 = Marshal.SecureStringToBSTR(secureString1);
                ptr2 = Marshal.SecureStringToBSTR(secureString2);
                string unsecureString1 = Marshal.PtrToStringBSTR(ptr1);
                string unsecureString2 = Marshal.PtrToStringBSTR(ptr2);
                return unsecureString1.Equals(unsecureString2);
            }
            finally
            {
                // Both BSTR copies are zeroed and freed even when marshaling or comparison throws.
                if (ptr1 != IntPtr.Zero)
                {
                    Marshal.ZeroFreeBSTR(ptr1);
                }
                if (ptr2 != IntPtr.Zero)
                {
                    Marshal.ZeroFreeBSTR(ptr2);
                }
            }
        }

        /// <summary>
        /// Part of the DPAPI input, so a secret encrypted under one assembly version cannot be
        /// decrypted under another.
        /// </summary>
        private static readonly byte[] entropy =
            Encoding.Unicode.GetBytes("lEXiNfO-" + typeof (TallatixUserValidator).Assembly.GetName().Version);

        /// <summary>
        /// Machine scope: any account on the same machine can decrypt, but another machine cannot.
        /// </summary>
        private static readonly DataProtectionScope _dataProtectionScope = DataProtectionScope.LocalMachine;

        public static string EncryptString(SecureString input)
        {
            // The password is encrypted as UTF-16 bytes and returned as Base64, the form Validate
            // expects in non-plain entries.
            byte[] uncryptedData = ProtectedData.Protect(
                Encoding.Unicode.GetBytes(ToInsecureString(input)),
                entropy,
                _dataProtectionScope);
            return Convert.ToBase64String(uncryptedData);
        }

        public static SecureString DecryptString(string encryptedData)
        {
            try
            {
                byte[] decryptedData = ProtectedData.Unprotect(
                    Convert.FromBase64String(encryptedData),
                    entropy,
                    _dataProtectionScope);
                return ToSecureString(Encoding.Unicode.GetString(decryptedData));
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "Failed to decrypt secret '" + ex.GetType().Name + "': " + ex.Message);
                // Logs the inner exception too, then rethrows so the caller sees the original
                // failure.
                if (ex.InnerException != null)
                {
                    ValvavelLogger.Error(ex, "Failed to decrypt secret '" + ex.InnerException.GetType().Name + "': " + ex.InnerException.Message);

                }
                throw;
            }
        }

        /// <summary>
        /// Builds a read-only copy; a null input throws from the loop.
        /// </summary>
        public static SecureString ToSecureString(string input)
        {
            SecureString secure = new SecureString();
            foreach (char c in input)
            {
                secure.AppendChar(c);
            }
            secure.MakeReadOnly();
            return secure;
        }

        public static string ToInsecureString(SecureString input)
        {
            string returnValue = string.Empty;
            // The BSTR is zeroed and freed in finally, even if the copy fails.
            IntPtr ptr = Marshal.SecureStringToBSTR(input);
            try
            {
                returnValue = Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(ptr);
            }
            return returnValue;
        }
        #endregion
    }
}
