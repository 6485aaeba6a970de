/*
 * Wraps one shared AzCommit web-service proxy behind static methods that pass their arguments
 * straight through. The static constructor builds the proxy before first use. UpdateSvcUrl
 * rebuilds it against Urls.AzCommit, so later calls go to the current base URL. GetChanges is the
 * only method with logic of its own: it keeps calling GetLog and joins the returned pieces.
 */
namespace Galralia.Internal
{
    using System;
    using System.Text;

    using Galralia;
    using Galralia.Tallatix;
    using Galralia.Internal.I2;

    class AzCommitSvc
    {
        private static AzCommit s = null;
        static AzCommitSvc()
        {
            UpdateSvcUrl();
        }

        /// <summary>
        /// Urls.SetUrl calls this after changing Urls.BaseUrl. It replaces the shared proxy, so it
        /// must run before the next call that should reach the new address.
        /// </summary>
        public static void UpdateSvcUrl()
        {
            Trace.WriteLine("Creating azsync 0");
            s = new AzCommit();
            Trace.WriteLine("Creating azsync 1");
            s.Url = Urls.AzCommit;
            Trace.WriteLine("Creating azsync 2");
        }

        public static string Ping()
        {
            String id = "";
            return s.Ping(id);
        }

        public static IAsyncResult BeginGetBlockMd5s(Guid accountId, Guid folderId, Guid pathId, Int64 start, int bytes, int blockSize)
        {
            return s.BeginGetBlockMd5s(accountId, folderId, pathId, start, bytes, blockSize);
        }

        public static Guid[] EndGetBlockMd5s(IAsyncResult ia)
        {
            return s.EndGetBlockMd5s(ia);
        }

        public static Guid[] InitDeltaGetMd5s(Guid accountId, Guid folderId, Guid pathId, Int64 prevfileId)
        {
            return s.InitDeltaGetMd5s(accountId, folderId, pathId, prevfileId);
        }

        /// <summary>
        /// Loops while GetLog sets retry, appending each chunk. The same startStop is passed by
        /// reference every time, so whatever the service writes back becomes the start of the next
        /// call and is finally returned to the caller.
        /// </summary>
        public static string GetChanges(Guid folderId, ref DateTime startStop)
        {
            bool retry = true;
            StringBuilder sb = new StringBuilder();

            while (retry) {
                string nc = s.GetLog(folderId, ref startStop, out retry);
                sb.Append(nc);
            }

            return sb.ToString();
        }

        public static long CommitFile(Guid accountId, Guid folderId, Guid pathId, long fileId, uint crc32x, string logData)
        {
            string pong = s.Ping("");
            return s.CommitFile(accountId, folderId, pathId, fileId, crc32x, logData);
        }

        public static void RemoveFile(Guid folderId, Guid pathId, long fileId, string logData)
        {
            s.RemoveFile(folderId, pathId, fileId, logData);
        }
    }
}
