using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Galralia.Internal.I1
{
    /// <summary>
    /// Client proxy of the account service ({BaseUrl}/tallatix2.asmx): keys, log-on and the account's storage.
    /// </summary>
    [WebServiceBinding(Name = "TallatixSoap", Namespace = Namespace)]
    public class Tallatix : SoapHttpClientProtocol
    {
        public const string Namespace = "http://tempuri.org/";

        [SoapDocumentMethod(Namespace + "GetServiceStatus", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetServiceStatus()
        {
            return (string)Invoke("GetServiceStatus", new object[0])[0];
        }

        [SoapDocumentMethod(Namespace + "GetEncryptedTaskKeyByToken", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Guid GetEncryptedTaskKeyByToken(string accToken)
        {
            return (Guid)Invoke("GetEncryptedTaskKeyByToken", new object[] { accToken })[0];
        }

        [SoapDocumentMethod(Namespace + "GetKeyHashSaltByToken", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Guid GetKeyHashSaltByToken(string accToken)
        {
            return (Guid)Invoke("GetKeyHashSaltByToken", new object[] { accToken })[0];
        }

        [SoapDocumentMethod(Namespace + "Login2", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Guid Login2(int clientVersion, string accToken, Guid passwordHash, bool resetAccount, out string userName,
            out LoginStatus loginStatus, out Guid folderId, out int storageServer, out string storageServerUrl)
        {
            object[] results = Invoke("Login2", new object[] { clientVersion, accToken, passwordHash, resetAccount });
            userName = (string)results[1];
            loginStatus = (LoginStatus)results[2];
            folderId = (Guid)results[3];
            storageServer = (int)results[4];
            storageServerUrl = (string)results[5];
            return (Guid)results[0];
        }

        [SoapDocumentMethod(Namespace + "GetAccInfo", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public AccountInfo GetAccInfo(Guid accountId)
        {
            return (AccountInfo)Invoke("GetAccInfo", new object[] { accountId })[0];
        }

        [SoapDocumentMethod(Namespace + "GetEncryptedTaskKey", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Guid GetEncryptedTaskKey(string userName)
        {
            return (Guid)Invoke("GetEncryptedTaskKey", new object[] { userName })[0];
        }

        [SoapDocumentMethod(Namespace + "SetEncryptedTaskKey", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetEncryptedTaskKey(Guid accountId, Guid folderId, Guid encTaskKey, Guid passwordHash)
        {
            Invoke("SetEncryptedTaskKey", new object[] { accountId, folderId, encTaskKey, passwordHash });
        }

        [SoapDocumentMethod(Namespace + "GetServerTimeUTC", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long GetServerTimeUTC()
        {
            return (long)Invoke("GetServerTimeUTC", new object[0])[0];
        }

        [SoapDocumentMethod(Namespace + "AccountExists", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool AccountExists(int clientVersion, string accToken)
        {
            return (bool)Invoke("AccountExists", new object[] { clientVersion, accToken })[0];
        }

        [SoapDocumentMethod(Namespace + "UpdateAccInfo", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void UpdateAccInfo(int clientVersion, string accToken)
        {
            Invoke("UpdateAccInfo", new object[] { clientVersion, accToken });
        }
    }
}
