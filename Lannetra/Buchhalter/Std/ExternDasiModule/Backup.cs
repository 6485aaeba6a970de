/*
 * Backs up an accounting data directory and a forms directory into two subfolders of a target
 * path. DoBackup stores both source directories in fields and then runs the data step and the
 * forms step, in that order. The other methods read those fields, so DoBackup must run before any
 * of them. Data files are gathered by name patterns and then dropped if their name is on the
 * exclusion list or they lie under an excluded subdirectory. Forms files are gathered by patterns
 * alone, and both lists are copied with their subfolder layout kept beneath the matching
 * destination folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.Buchhalter.Std.ExternDasiModule
{
    public class Backup
    {
        /// <summary>
        /// Root of the backup; the Daten and FormsBackup folders are created beneath it, and
        /// Restore looks up the same two names.
        /// </summary>
        private readonly string _backupPath;

        /// <summary>
        /// Set on each DoBackup call, so one instance can back up different directories in turn.
        /// </summary>
        private string _dataDirectory;
        private string _formsDirectory;
        private static readonly Logger Log = LogManager.GetLogger("Buchhalter.Std.ExternDasiModule");

        private const string DataDestinationDirectoryName = "Daten";
        private const string FormsDestinationDirectoryName = "FormsBackup";

        /// <summary>
        /// Compared with the file name only, ignoring case and folder, so an entry excludes a file
        /// of that name at any depth of the data directory.
        /// </summary>
        private readonly List<string> _excludedDataFilesList = new List<string>
            {
                "fairuse.xml",
                "USt07update.xml",
                "DAVALICONFIG.xml",
                "EHUGZUORDNUNGEN.XML",
                "ManuelleWerteInfo.xml",
                "ElsterInfoBH.xml",
                "ElsterInfoBHFlag.xml",
                "MobilModus.ini",
                "MobilModusH.log",
                "MobilModusN.log",
            };

        /// <summary>
        /// In *.?xx the ? stands for exactly one character, so any three-character extension ending
        /// in xx is matched.
        /// </summary>
        private readonly List<string> _searchDataPatternsList = new List<string>
            {
                "*.btw",
                "*.dbs",
                "*.dat",
                "*.mmo",
                "*.bt_",
                "*.mdb",
                "*.xml",
                "*.?xx",
                "EBalance*.xml",
                "Elster*.xml",
                "EBalanceTrace.log",
                "EBalance*.zip",
                "*.sdb",
                "*.lxc",
                "*.11x",
                "*.12x",
                "*.prf",
            };

        private readonly List<string> _searchFormsPatternsList = new List<string>
            {
                "*.usf",
                "*.umb",
                "mahnlay.ini",
                "MahnungXML.dot",
            };

        public Backup(string backupPath)
        {
            _backupPath = backupPath;
        }

        /// <summary>
        /// Defaults to true; IsDirectoryExcluded reads it during the data step, so set it before
        /// DoBackup.
        /// </summary>
        public bool AddAccountsChartToBackup { get; set; } = true;

        /// <summary>
        /// Built anew on every call, so a change to AddAccountsChartToBackup applies at the next
        /// check. When it is false, Ktoplan and Vorlage are excluded as well.
        /// </summary>
        private List<string> GetExcludedDirectoriesList()
        {
            var excludedDirectories = new List<string>
                {
                    "DatenExport",
                    "DatenImport",
                    "BHDaten",
                    "lxds",
                };

            if (!AddAccountsChartToBackup)
            {
                excludedDirectories.Add("Ktoplan");
                excludedDirectories.Add("Vorlage");
            }

            return excludedDirectories;
        }

        private string GetDataDestinationPath()
        {
            return System.IO.Path.Combine(_backupPath, DataDestinationDirectoryName);
        }

        private string GetFormsDestinationPath()
        {
            return System.IO.Path.Combine(_backupPath, FormsDestinationDirectoryName);
        }

        private IEnumerable<string> GetDataFiles()
        {
            return FileHelper
                .GetFiles(_dataDirectory, _searchDataPatternsList)
                .ToList();
        }

        /// <summary>
        /// A file is kept only when neither its name nor its folder is excluded; the name test runs
        /// first, so the directory list is built only for files whose name passed.
        /// </summary>
        private bool IsBackupFile(string filePath)
        {
            if (IsFileExcluded(filePath))
            {
                return false;
            }

            return !IsDirectoryExcluded(filePath);
        }

        private bool IsFileExcluded(string filePath)
        {
            return _excludedDataFilesList.Any(
                excludedFileName =>
                    string.Equals(
                        System.IO.Path.GetFileName(filePath),
                        excludedFileName,
                        StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// A string-prefix test against the data directory joined with each excluded name: with
        /// _dataDirectory C:\D, the file C:\D\BHDaten\a.dat starts with C:\D\BHDaten and is
        /// excluded, while C:\D\a.dat is kept. The list is rebuilt for every file tested.
        /// </summary>
        private bool IsDirectoryExcluded(string filePath)
        {
            return GetExcludedDirectoriesList().Any(
                excludedDirectoryName =>
                filePath.StartsWith(
                System.IO.Path.Combine(
                _dataDirectory,
                excludedDirectoryName),
                StringComparison.CurrentCultureIgnoreCase));
        }

        private List<string> GetDataBackupFiles()
        {
            var dataFilesList = GetDataFiles().ToList();

            // Walks backwards so that RemoveAt shifts only elements already checked; a forward
            // loop would skip the element after each removal.
            for (var i = dataFilesList.Count - 1; i >= 0; i--)
            {
                if (!IsBackupFile(dataFilesList[i]))
                {
                    dataFilesList.RemoveAt(i);
                }
            }

            return dataFilesList;
        }

        private List<string> GetFormsBackupFiles()
        {
            return FileHelper
                .GetFiles(_formsDirectory, _searchFormsPatternsList)
                .ToList();
        }

        private void CopyFilesToBackupDirectory(List<string> filesList, string sourceDirectory, string destinationDirectoryName)
        {
            foreach (var filePath in filesList)
            {
                var fileInfo = new System.IO.FileInfo(filePath);

                // A null DirectoryName means a root path, and such a file is skipped rather than
                // copied.
                if (fileInfo.DirectoryName != null)
                {
                    // Rebases the file's folder from the source directory onto the destination
                    // subfolder: source C:\D, file C:\D\Ktoplan\k.dat and backup path E:\B give
                    // E:\B\Daten\Ktoplan. string.Replace is case-sensitive and replaces every
                    // occurrence, so the source must be spelled as in the listed paths.
                    var destinationDirectoryPath = fileInfo.DirectoryName.Replace(
                        sourceDirectory,
                        System.IO.Path.Combine(_backupPath, destinationDirectoryName));

                    FileHelper.CopyFileToDirectory(filePath, destinationDirectoryPath);
                }
            }
        }

        private void CreateDataBackup()
        {
            // Unlike the forms step, the Daten folder is not cleared first.
            CopyFilesToBackupDirectory(GetDataBackupFiles(), _dataDirectory, DataDestinationDirectoryName);
        }

        private void CreateFormsBackup()
        {
            Log.Info("Preparing user forms for backup...");

            var formsFiles = GetFormsBackupFiles();

            // The file list is taken before the old FormsBackup folder is deleted, so after the
            // copy the folder holds only this run's forms.
            FileHelper.DeleteDirectory(GetFormsDestinationPath());

            CopyFilesToBackupDirectory(
                formsFiles,
                _formsDirectory,
                FormsDestinationDirectoryName);

            Log.Info("User forms copied to specified location.");
        }

        public void DoBackup(string dataDirectory, string formsDirectory)
        {
            Log.Info("Backing up data and user forms.");

            // Both fields must be set before the two steps, which read them.
            _dataDirectory = dataDirectory;
            _formsDirectory = formsDirectory;

            // The data step runs first; if it throws, the forms are not backed up.
            CreateDataBackup();
            CreateFormsBackup();
        }
    }
}
