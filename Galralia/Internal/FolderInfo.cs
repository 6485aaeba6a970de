using System;

namespace Galralia.Internal
{
    /// <summary>
    /// The account's backup folder on the server: its ids, key, the local folder files are taken from and put to,
    /// and its file list.
    /// </summary>
    class FolderInfo
    {
        private readonly Client _client;

        public readonly Guid FolderId;
        public readonly Crypto2 Crypto;
        public readonly FileList FileList;
        public string BasePath = string.Empty;
        public bool Aborted;
        public bool Active = true;

        public FolderInfo(Client client, Guid folderId, Crypto2 crypto)
        {
            _client = client;
            FolderId = folderId;
            Crypto = crypto;
            FileList = new FileList(this);
        }

        public Guid AccountId
        {
            get { return _client.AccountId; }
        }

        public void SetBasePath(string path)
        {
            BasePath = path;
        }
    }
}
