namespace Galralia.Tallatix
{
    /// <summary>
    /// One action on a file of the store: what to do, the local folder, the file's name and its meta data.
    /// </summary>
    public class ActionInfo
    {
        public ActionInfo(FileActionType fileAction, string directoryPath, string fileName, BackupMetaData backupMetaData)
        {
            FileAction = fileAction;
            DirectoryPath = directoryPath;
            FileName = fileName;
            BackupMetaData = backupMetaData;
        }

        public FileActionType FileAction { get; private set; }

        public string DirectoryPath { get; private set; }

        public string FileName { get; private set; }

        public BackupMetaData BackupMetaData { get; private set; }
    }
}
