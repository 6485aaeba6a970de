/*
 * Copies a backup made by Backup back into place: the Daten subfolder of the restore path goes
 * into the data directory, then FormsBackup goes into the forms directory. DoRestore sets both
 * target fields before either step reads them. A missing subfolder is logged and skipped, and the
 * other step still runs.
 */
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.Buchhalter.Std.ExternDasiModule
{
    public class Restore
    {
        private readonly string _restorePath;

        private string _dataDirectory;
        private string _formsDirectory;
        private static readonly Logger Log = LogManager.GetLogger("Buchhalter.Std.ExternDasiModule");

        public Restore(string restorePath)
        {
            _restorePath = restorePath;
        }

        private void RestoreForms()
        {
            Log.Info("Restoring user forms...");

            // Looks for the folder name that Backup writes forms to; an empty or null result means
            // there is nothing to restore.
            var formsBackupDirectory = FileHelper.GetSubdirectoryByName(
                "FormsBackup",
                _restorePath);

            if (string.IsNullOrEmpty(formsBackupDirectory))
            {
                Log.Info("Backup doesn't contain user forms to restore!");
            }
            else
            {
                FileHelper.CopyDirectoryToPath(formsBackupDirectory,
                    _formsDirectory);
            }

            // Logged whether or not anything was copied.
            Log.Info("User forms restored...");
        }

        private void RestoreData()
        {
            Log.Info("Restoring data files...");

            var dataBackupDirectory = FileHelper.GetSubdirectoryByName(
                "Daten",
                _restorePath);

            if (string.IsNullOrEmpty(dataBackupDirectory))
            {
                Log.Info("Backup doesn't contain data to restore!");
            }
            else
            {
                FileHelper.CopyDirectoryToPath(dataBackupDirectory,
                    _dataDirectory);
            }

            Log.Info("Data files restored...");
        }

        public void DoRestore(string dataDirectory,
                              string formsDirectory)
        {
            _dataDirectory = dataDirectory;
            _formsDirectory = formsDirectory;

            // Data is restored before forms, in the same order as the backup.
            RestoreData();
            RestoreForms();
        }
    }
}
