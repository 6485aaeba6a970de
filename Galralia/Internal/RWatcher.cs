namespace Galralia.Internal
{
    /// <summary>
    /// Brings the file list up to the server's log.
    /// </summary>
    class RWatcher
    {
        private readonly FileList _fileList;

        public RWatcher(FileList fileList)
        {
            _fileList = fileList;
        }

        public void Check()
        {
            _fileList.RSync();
        }
    }
}
