/*
 * Declares a COM-visible contract through which COM clients read and write a backup file's
 * metadata, such as size, uploaded file name, server commit date, user and description.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The fixed Guid gives the interface a stable COM identity, so changing it breaks clients
    /// bound to that identity.
    /// </summary>
    [ComVisible(true), Guid("39CE0A0C-48B3-443a-8028-70D87168BE83")]
    public interface IComBackupFileInfo
    {
        /// <summary>
        /// Late-bound clients call properties by these dispatch IDs, so renumbering them breaks
        /// such clients.
        /// </summary>
        [DispId(1)]
        long Bytes { get; set; }
        [DispId(2)]
        string UploadedFileName { get; set; }
        [DispId(3)]
        DateTime ServerCommitDate { get; set; }
        [DispId(4)]
        string User { get; set; }
        [DispId(5)]
        long SavingMode { get; set; }
        [DispId(6)]
        long DBVersion { get; set; }
        [DispId(7)]
        long Compressed { get; set; }
        [DispId(8)]
        string Description { get; set; }
        [DispId(9)]
        string CompanyName { get; set; }
        [DispId(10)]
        long FormulareInside { get; set; }
        [DispId(11)]
        long FilesInside { get; set; }
    }
}
