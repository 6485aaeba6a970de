/*
 * Static facade that forwards account and key calls to one shared service client, lexAccApi, and
 * converts results into local types. UpdateSvcUrl replaces the client and points it at
 * Urls.Tallatix. Every call goes through the current instance, so a call made after a replacement
 * uses the new URL. Login casts the returned status to the local LoginStatus enum, and GetAccInfo
 * copies the byte totals into a StoreInfo.
 */
using System;
using System.Web.Services.Protocols;
using Galralia;
using System.Net.NetworkInformation;
using Galralia.Tallatix;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;

namespace Galralia.Internal
{
    class TallatixSvc
    {
        /// <summary>
        /// The instance created here is replaced straight away by UpdateSvcUrl, which also sets
        /// certificate validation before any call.
        /// </summary>
        static TallatixSvc()
        {
            lexAccApi = new I1.Tallatix();
            UpdateSvcUrl();
        }

        /// <summary>
        /// Replaces the client so that a changed service URL takes effect. Callers can invoke it
        /// again after Urls.Tallatix changes.
        /// </summary>
        public static void UpdateSvcUrl()
        {
            Api.SetCertificateValidation();

            lexAccApi = new I1.Tallatix();
            lexAccApi.Url = Urls.Tallatix;
        }

        public static string GetServiceStatus()
        {
            string result = lexAccApi.GetServiceStatus();
            Debug.WriteLine("ServStatus: " + result);
            return result;
        }

        public static Guid GetEncryptedTaskKeyByToken(string accToken)
        {
            return lexAccApi.GetEncryptedTaskKeyByToken(accToken);
        }

        public static Guid GetKeyHashSaltByToken(string accToken)
        {
            return lexAccApi.GetKeyHashSaltByToken(accToken);
        }

        /// <summary>
        /// The status is converted by numeric cast, so both LoginStatus enums must keep matching
        /// values.
        /// </summary>
        public static Guid Login(int clientVersion, out string userName, string accToken, Guid passwordHash, 
            bool resetAccount, out LoginStatus loginStatus, out Guid folderId, out int storageServer, out string storageServerUrl)
        {
            I1.LoginStatus ls;
            Guid accountId = lexAccApi.Login2(clientVersion, accToken, passwordHash, resetAccount, out userName, out ls, out folderId,out storageServer, out storageServerUrl);
            loginStatus = (LoginStatus)ls;
            return accountId;
        }

        public static StoreInfo GetAccInfo(Guid accountId)
        {
            I1.AccountInfo accInfo = lexAccApi.GetAccInfo(accountId);
            
            StoreInfo storeInfo = new StoreInfo();
            storeInfo.BytesTotal = accInfo.bytesMax;
            storeInfo.BytesUsed = accInfo.bytesUsed;
            return storeInfo;
        }

        public static Guid GetEncryptedTaskKey(string userName)
        {
            return lexAccApi.GetEncryptedTaskKey(userName);
        }

        public static void SetEncryptedTaskKey(Guid accountId, Guid folderId, Guid newEncPassKey, Guid pwHash)
        {
            lexAccApi.SetEncryptedTaskKey(accountId, folderId, newEncPassKey, pwHash);
        }

        public static long GetServerTimeUTC()
        {
            return lexAccApi.GetServerTimeUTC();
        }

        /// <summary>
        /// The server value is used as DateTime ticks; with unspecified kind, ToLocalTime treats it
        /// as UTC and converts it to local time.
        /// </summary>
        public static DateTime GetServerLocalTime()
        {
            return new DateTime(GetServerTimeUTC()).ToLocalTime();
        }

        /// <summary>
        /// Shared by every static method; UpdateSvcUrl swaps it for a new instance.
        /// </summary>
        static I1.Tallatix lexAccApi;

        /// <summary>
        /// Passes the constant 3001 together with the token, in the same way UpdateAccountStatus
        /// does.
        /// </summary>
        public static bool IsAccountCreated(TallatixAccountToken tallatixAccountToken)
        {
            return lexAccApi.AccountExists(3001, tallatixAccountToken.GetAccountToken());    
        }

        public static void UpdateAccountStatus(TallatixAccountToken tallatixAccountToken)
        {
            lexAccApi.UpdateAccInfo(3001, tallatixAccountToken.GetAccountToken());
        }

        
    }
}
