using System;

namespace Galralia.Internal
{
    /// <summary>
    /// The folder's control entries: the event log each backup, restore and delete writes to the server, handed
    /// to the session as the log is read.
    /// </summary>
    class ControlFiles
    {
        private readonly FileList _fileList;

        public Action<string, RemFile> _controlFileLxEventDelegate;

        public ControlFiles(FileList fileList)
        {
            _fileList = fileList;
        }

        public void SetLxEvent(string control)
        {
            AzCommitSvc.CommitFile(_fileList.FInfo.AccountId, _fileList.FInfo.FolderId, Guid.Empty, 0, 0,
                RemFile.GenerateControlEntry(control));
        }

        public void Received(RemFile r)
        {
            var handler = _controlFileLxEventDelegate;
            if (handler != null)
                handler(r.Control, r);
        }
    }
}
