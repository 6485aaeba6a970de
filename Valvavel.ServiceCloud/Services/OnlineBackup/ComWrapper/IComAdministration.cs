/*
 * Defines the COM contract for backup administration under a fixed interface GUID.
 * ComAdministration implements it and exposes no class interface of its own, so these are the only
 * members COM clients see. COM interop assigns vtable slots and dispatch ids in declaration order,
 * so inserting, removing or reordering members changes the layout that early-bound clients depend
 * on.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.OnlineBackup.Interfaces;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    [ComVisible(true)]
    [Guid("432BD429-E1C0-4123-AB7B-14DAEB9E1268")]
    public interface IComAdministration
    {
        bool ChangeEncryptionPassphrase(string newPassphrase, string currentPassphrase);

        [SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        ComBackupFileInfo[] GetListOfCompletedBackups();

        [SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        ComStoreInfo GetStoreInfo();

        bool ResetAccount(string newPassphrase);

        void StartTransferManager();

        void TestConnection();

        /// <summary>
        /// Can open a modal message box and the service settings dialog before returning, so it
        /// blocks until the user answers.
        /// </summary>
        bool IsUserSignedIn();

        string SignedInUserName();

        bool SetEncryptionKeyForUser(string localEncryptionKey);

        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "OK")]
        bool IsLocalEncryptionKeyOK(string localEncryptionKey);

        /// <summary>
        /// The implementation returns true here, and in IsFeatureAvaliable, regardless of state.
        /// </summary>
        bool IsPrimaryEncryptionKeyAvaliable();

        bool IsFeatureAvaliable();

        bool IsFeatureUsedBefore();

        bool CanUseOnlineBackupService();

        /// <summary>
        /// Shows a message box when the platform is offline before returning false.
        /// </summary>
        bool IsOnline();

        [SuppressMessageAttribute("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        int GetFeatureExpirationPhaseNumber();

        bool DownloadBackupFile(string fileName, string destinationPath);

        bool UploadBackupFile(string fullFilePath, ComBackupFileInfo fileInfo);

        void ShowOnlineBackupPortal(IntPtr parent, bool showNotSignedMsg);

        /// <summary>
        /// Recognises only the exact keys "CurrentOnBPass" and "CurrentOnBUser"; any other key
        /// gives an empty string.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Param")]
        string GetParam(string inputKey);

        /// <summary>
        /// Wrapper function that forwards the HIP call to the backup module.
        /// </summary>
        /// <param name="hWnd">A window handle for uniquely identfying the calling window.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "h")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Wnd")]
        void ShowHip(int hWnd);

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Galralia")]
        bool RestartGalraliaConnection();

        /// <summary>
        /// Returns true if the underlying check throws and false when no service is available.
        /// </summary>
        bool HasUserChanged();
    }
}
