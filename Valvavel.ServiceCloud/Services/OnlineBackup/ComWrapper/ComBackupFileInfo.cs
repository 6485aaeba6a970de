/*
 * Presents backup file information to COM clients as a BackupFileInfo subclass. The copy
 * constructor takes over the file-level fields and, when metadata is present, the metadata values.
 * The added properties such as User or FilesInside have no storage of their own and read and write
 * straight through BackupMetaData. UploadedFileName is another name for FileName, and the explicit
 * IComBackupFileInfo members route Bytes and ServerCommitDate to the inherited properties.
 */
using System;
using System.Runtime.InteropServices;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    /// <summary>
    /// COM clients reach this class only through IComBackupFileInfo, as no class interface is
    /// generated.
    /// </summary>
    [ComVisible(true)]
    [Guid("ED489113-CFCF-4a25-8E1F-A75CF6F63A7D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComBackupFileInfo : BackupFileInfo, IComBackupFileInfo
    {
        /// <summary>
        /// A null source leaves the object as the parameterless base constructor made it, rather
        /// than throwing.
        /// </summary>
        public ComBackupFileInfo(BackupFileInfo backupFileInfo)
        {
            if (backupFileInfo == null)
            {
                return;
            }

            BackupMetaData = backupFileInfo.BackupMetaData;
            Bytes = backupFileInfo.Bytes;
            FileName = backupFileInfo.FileName;
            ServerCommitDate = backupFileInfo.ServerCommitDate;
            
            // Without metadata the copy stops here, so ServerCommitDate keeps the file-level
            // value.
            if (backupFileInfo.BackupMetaData == null)
            {
                return;
            }

            UploadedFileName = backupFileInfo.FileName;
            // With metadata present, the metadata's commit date replaces the value copied above.
            ServerCommitDate = backupFileInfo.BackupMetaData.ServerCommitDate;
            User = backupFileInfo.BackupMetaData.User;
            SavingMode = backupFileInfo.BackupMetaData.SavingMode;
            DBVersion = backupFileInfo.BackupMetaData.DBVersion;
            Compressed = backupFileInfo.BackupMetaData.Compressed;
            Description = backupFileInfo.BackupMetaData.Description;
            CompanyName = backupFileInfo.BackupMetaData.CompanyName;
            FormulareInside = backupFileInfo.BackupMetaData.FormulareInside;
            FilesInside = backupFileInfo.BackupMetaData.FilesInside;
        }

        public ComBackupFileInfo()
            : base()
        {
        }

        /// <summary>
        /// Shares storage with FileName; setting one changes the other.
        /// </summary>
        public string UploadedFileName
        {
            get
            {
                return FileName;
            }
            set
            {
                FileName = value;
            }
        }

        /// <summary>
        /// This and the following metadata-backed properties need BackupMetaData to be non-null
        /// whenever they are read or written.
        /// </summary>
        public string User
        {
            get
            {
                return BackupMetaData.User;
            }
            set
            {
                BackupMetaData.User = value;
            }
        }

        public long SavingMode
        {
            get
            {
                return BackupMetaData.SavingMode;
            }
            set
            {
                BackupMetaData.SavingMode = value;
            }
        }

        public long DBVersion
        {
            get
            {
                return BackupMetaData.DBVersion;
            }
            set
            {
                BackupMetaData.DBVersion = value;
            }
        }

        public long Compressed
        {
            get
            {
                return BackupMetaData.Compressed;
            }
            set
            {
                BackupMetaData.Compressed = value;
            }
        }

        public string Description
        {
            get
            {
                return BackupMetaData.Description;
            }
            set
            {
                BackupMetaData.Description = value;
            }
        }

        public string CompanyName
        {
            get
            {
                return BackupMetaData.CompanyName;
            }
            set
            {
                BackupMetaData.CompanyName = value;
            }
        }

        public long FormulareInside
        {
            get
            {
                return BackupMetaData.FormulareInside;
            }
            set
            {
                BackupMetaData.FormulareInside = value;
            }
        }

        public long FilesInside
        {
            get
            {
                return BackupMetaData.FilesInside;
            }
            set
            {
                BackupMetaData.FilesInside = value;
            }
        }

        #region IComBackupFileInfo Members

        /// <summary>
        /// Reached only through an IComBackupFileInfo reference; reads and writes the inherited
        /// Bytes.
        /// </summary>
        long IComBackupFileInfo.Bytes
        {
            get
            {
                return Bytes;
            }
            set
            {
                Bytes = value;
            }
        }

        /// <summary>
        /// Also reached only through the interface. After the copy constructor it holds the
        /// metadata date when metadata was present.
        /// </summary>
        DateTime IComBackupFileInfo.ServerCommitDate
        {
            get
            {
                return ServerCommitDate;
            }
            set
            {
                ServerCommitDate = value;
            }
        }

        #endregion
    }
}
