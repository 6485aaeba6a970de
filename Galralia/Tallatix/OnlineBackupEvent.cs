using System;

namespace Galralia.Tallatix
{
    /// <summary>
    /// One logged backup, restore, download or delete of a file, with its result.
    /// </summary>
    public class OnlineBackupEvent
    {
        public string FileName { get; set; }

        public BackupMetaData BackupMetaData { get; set; }

        public DateTime EventDate { get; set; }

        public EventType EventType { get; set; }

        public OperationStatus OperationStatus { get; set; }

        public string Username { get; set; }
    }
}
