using System;

namespace Galralia.Internal
{
    /// <summary>
    /// A path of the folder: its latest version on the server and the version last restored here.
    /// </summary>
    class FileHead
    {
        public readonly Guid PathId;
        public readonly string SubPath;
        public RemFile Ref;
        public RemFile LastSyncedRef;
        public Guid NewFileKey = Guid.NewGuid();

        public FileHead(Guid pathId, string subPath)
        {
            PathId = pathId;
            SubPath = subPath;
        }
    }
}
