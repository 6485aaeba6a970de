using System;
using System.Collections.Generic;
using System.IO;

namespace Galralia.Internal
{
    /// <summary>
    /// The folder's files as the server's change log tells them (read by RSync), with the local side of each.
    /// </summary>
    class FileList
    {
        public readonly FolderInfo FInfo;
        public readonly Files Files;
        public readonly ControlFiles ControlFiles;
        public readonly RWatcher RWatcher;

        private DateTime _logPosition = DateTime.MinValue;

        public FileList(FolderInfo fi)
        {
            FInfo = fi;
            Files = new Files(this);
            ControlFiles = new ControlFiles(this);
            RWatcher = new RWatcher(this);
        }

        public bool IsInitialized { get; private set; }

        public void Initialize()
        {
            RSync();
        }

        /// <summary>
        /// Reads the log entries committed since the last read and applies them.
        /// </summary>
        public void RSync()
        {
            lock (this)
            {
                string log = AzCommitSvc.GetChanges(FInfo.FolderId, ref _logPosition);
                foreach (string line in log.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    RemFile r = RemFile.Parse(line, FInfo.Crypto);
                    if (r.Control != null)
                        ControlFiles.Received(r);
                    else
                        Files.Received(r);
                }
                IsInitialized = true;
            }
        }

        public void DownloadFinished(ChangedHead ch)
        {
            ch.Head.LastSyncedRef = ch.Ref;
        }

        public string GetDLTempPath(long refId)
        {
            return Path.Combine(Path.GetTempPath(), "galralia_" + FInfo.FolderId.ToString("N") + "_" + refId.ToString("x16") + ".tmp");
        }
    }
}
