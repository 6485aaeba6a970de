using System;

namespace Galralia.Tallatix
{
    /// <summary>
    /// A file of the store: its name, size, commit date and meta data.
    /// </summary>
    public class BackupFileInfo
    {
        public string FileName { get; set; }

        public long Bytes { get; set; }

        public DateTime ServerCommitDate { get; set; }

        public BackupMetaData BackupMetaData { get; set; }
    }
}
