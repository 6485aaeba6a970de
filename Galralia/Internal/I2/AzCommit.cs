using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Galralia.Internal.I2
{
    /// <summary>
    /// Client proxy of the storage service ({BaseUrl}/azcommit.asmx): commits and removals of file versions, the
    /// folder's change log and the MD5s of stored blocks.
    /// </summary>
    [WebServiceBinding(Name = "AzCommitSoap", Namespace = Namespace)]
    public class AzCommit : SoapHttpClientProtocol
    {
        public const string Namespace = "http://tempuri.org/";

        [SoapDocumentMethod(Namespace + "Ping", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Ping(string id)
        {
            return (string)Invoke("Ping", new object[] { id })[0];
        }

        [SoapDocumentMethod(Namespace + "GetBlockMd5s", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Guid[] GetBlockMd5s(Guid accountId, Guid folderId, Guid pathId, long start, int bytes, int blockSize)
        {
            return (Guid[])Invoke("GetBlockMd5s", new object[] { accountId, folderId, pathId, start, bytes, blockSize })[0];
        }

        public IAsyncResult BeginGetBlockMd5s(Guid accountId, Guid folderId, Guid pathId, long start, int bytes, int blockSize)
        {
            return BeginInvoke("GetBlockMd5s", new object[] { accountId, folderId, pathId, start, bytes, blockSize }, null, null);
        }

        public Guid[] EndGetBlockMd5s(IAsyncResult asyncResult)
        {
            return (Guid[])EndInvoke(asyncResult)[0];
        }

        [SoapDocumentMethod(Namespace + "InitDeltaGetMd5s", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Guid[] InitDeltaGetMd5s(Guid accountId, Guid folderId, Guid pathId, long prevFileId)
        {
            return (Guid[])Invoke("InitDeltaGetMd5s", new object[] { accountId, folderId, pathId, prevFileId })[0];
        }

        [SoapDocumentMethod(Namespace + "GetLog", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetLog(Guid folderId, ref DateTime startStop, out bool retry)
        {
            object[] results = Invoke("GetLog", new object[] { folderId, startStop });
            startStop = (DateTime)results[1];
            retry = (bool)results[2];
            return (string)results[0];
        }

        [SoapDocumentMethod(Namespace + "CommitFile", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long CommitFile(Guid accountId, Guid folderId, Guid pathId, long fileId, uint crc32x, string logData)
        {
            return (long)Invoke("CommitFile", new object[] { accountId, folderId, pathId, fileId, crc32x, logData })[0];
        }

        [SoapDocumentMethod(Namespace + "RemoveFile", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void RemoveFile(Guid folderId, Guid pathId, long fileId, string logData)
        {
            Invoke("RemoveFile", new object[] { folderId, pathId, fileId, logData });
        }
    }
}
