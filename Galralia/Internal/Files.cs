using System;
using System.Collections.Generic;
using System.Linq;

namespace Galralia.Internal
{
    /// <summary>
    /// The heads (one per path) of the folder's files.
    /// </summary>
    class Files
    {
        public readonly FileList FileList;

        private readonly Dictionary<Guid, FileHead> _heads = new Dictionary<Guid, FileHead>();

        public Files(FileList fileList)
        {
            FileList = fileList;
        }

        public FileHead[] Snapshot()
        {
            lock (_heads)
                return _heads.Values.ToArray();
        }

        public ChangedHead GetChanged(FileHead head)
        {
            return new ChangedHead(head, FileList);
        }

        /// <summary>
        /// The head of the file of that name below the folder's base path, new if the server has none.
        /// </summary>
        public ChangedHead GetChangedLocal(string subPath)
        {
            Guid pathId = CryptoBase.Md5(CryptoBase.EncodeString(subPath.ToLowerInvariant()));
            FileHead head;
            lock (_heads)
            {
                if (!_heads.TryGetValue(pathId, out head))
                {
                    head = new FileHead(pathId, subPath);
                    _heads.Add(pathId, head);
                }
            }
            return GetChanged(head);
        }

        public void Received(RemFile r)
        {
            lock (_heads)
            {
                FileHead head;
                if (!_heads.TryGetValue(r.PathId, out head))
                {
                    head = new FileHead(r.PathId, r.SubPath);
                    _heads.Add(r.PathId, head);
                }
                if (head.Ref == null || head.Ref.Id <= r.Id)
                    head.Ref = r;
            }
        }
    }
}
