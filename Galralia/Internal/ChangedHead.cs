using System;
using System.IO;

namespace Galralia.Internal
{
    /// <summary>
    /// A head at work: the server's version of the path against the local file it is backed up from or restored to.
    /// </summary>
    class ChangedHead
    {
        public readonly FileHead Head;
        public readonly FileList FileList;
        public bool CheckForLockedFileBeforeNextUpload;

        private string _localPath;
        private FileInfo _local;
        private FileInfo _upload;

        public ChangedHead(FileHead head, FileList fileList)
        {
            Head = head;
            FileList = fileList;
        }

        public FolderInfo FInfo { get { return FileList.FInfo; } }

        public Guid PathId { get { return Head.PathId; } }

        public string SubPath { get { return Head.SubPath; } }

        public RemFile Ref { get { return Head.Ref; } }

        public RemFile LastSyncedRef { get { return Head.LastSyncedRef; } }

        public long RefId { get { return Ref == null ? 0 : Ref.Id; } }

        /// <summary>
        /// True if the server holds the file (its latest version is no removal).
        /// </summary>
        public bool RE { get { return Ref != null && Ref.Exists; } }

        public long RBytes { get { return Ref == null ? 0 : Ref.Bytes; } }

        public long LBytes { get { return _local != null && _local.Exists ? _local.Length : 0; } }

        /// <summary>
        /// The size of the file being sent, else of the server's version.
        /// </summary>
        public long Len { get { return _upload != null ? _upload.Length : RBytes; } }

        /// <summary>
        /// The time of the file being sent, else of the server's version.
        /// </summary>
        public DateTime Date
        {
            get
            {
                if (_upload != null)
                    return _upload.LastWriteTime;
                return Ref == null ? DateTime.MinValue : Ref.FileDate;
            }
        }

        /// <summary>
        /// The key (stored encrypted) of the file's content: the server version's, else a new one.
        /// </summary>
        public Guid EncFileKey { get { return RE ? Ref.EncFileKey : Head.NewFileKey; } }

        public string GetLocalPath()
        {
            return _localPath ?? Path.Combine(FInfo.BasePath, SubPath);
        }

        public void ChangeLocalPath(string path)
        {
            _localPath = path;
        }

        public void UpdateLocalState()
        {
            _local = new FileInfo(GetLocalPath());
            _local.Refresh();
        }

        public FileInfo GetLFile()
        {
            return _local;
        }

        public void SetUpload(FileInfo local)
        {
            _upload = local;
        }

        public void SetDownload(FileInfo local)
        {
            _upload = local;
        }
    }
}
