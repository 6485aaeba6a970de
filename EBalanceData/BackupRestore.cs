namespace EBalanceData
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using EBalanceCommon.Controls;
    using EBalanceCommon.Tools;

    using EBalanceData.Common;

    using Valvavel.Core.Diagnostics.Logging;
    using Valvavel.Core.Diagnostics.Tracking;

    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// Klasse für die Datensicherung über das Menu Datei -> Datensicherung sichern/wiederherstellen
    /// </summary>
    public static class BackupRestore
    {
        /// <summary>
        /// Die Klassen interne _log-Instanz
        /// </summary>
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Aufrufendes Programm
        /// </summary>
        private static string _application;

        /// <summary>
        /// Sicherungsart
        /// </summary>
        private static string _backupType;

        /// <summary>
        /// Arbeitsverzeichnis, cmd-Param -s
        /// </summary>
        private static string _workingFolder;

        /// <summary>
        /// Backup-Verzeichnis
        /// </summary>
        private static string _backupFolderName;

        /// <summary>
        /// Firmenname aus EBalanceBasic.xml
        /// </summary>
        private static string _companyName;

        /// <summary>
        /// GUID aus EBalanceBasic.xml
        /// </summary>
        private static string _companyGuid;

        /// <summary>
        /// Wirtschaftsjahr aus EBalanceBasic.xml
        /// </summary>
        private static string _fiscalYear;

        /// <summary>
        /// Kontenrahmen aus EBalanceBasic.xml
        /// </summary>
        private static string _accountChart;

        /// <summary>
        /// Backup-Initialisierung
        /// </summary>
        /// <param name="backupType">Typ der Datensicherung (Datei-Namen-Anhang)</param>
        /// <returns>true</returns>
        private static bool Init(string backupType)
        {
            _application = BasicData.Application;
            _backupType = backupType;
            _workingFolder = FilesManager.GetWorkingFolder();

            _backupFolderName = "Backup";
            _companyName = BasicData.CompanyName;
            _companyGuid = BasicData.Guid;
            _fiscalYear = BasicData.FiscalYear;
            _accountChart = BasicData.AccountChart;
            return true;
        }

        /// <summary>
        /// Ermitteln Backup-Verzeichnis (Standard-Verzeichnis für die Sicherung)\Backup
        /// </summary>
        /// <returns>Backup-Verzeichnis</returns>
        private static string GetBackupFolderName()
        {
            return Path.Combine(_workingFolder, _backupFolderName);
        }

        /// <summary>
        /// Prüfung, ob Backup-Vereichnis vorhanden ist, falls nein wird dieser angelegt.
        /// </summary>
        /// <returns>true erfolgreich, false nicht erfolgreich (Fehlermeldung im LOG)</returns>
        private static bool CheckBackupFolder()
        {
            /* ReSharper disable once InconsistentNaming */
            const string methodName = "BackupRestore::CheckBackupFolder()";
            try
            {
                string folder = GetBackupFolderName();
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                    _log.Info(methodName + ":Folder " + folder + " created");
                }
            }
            catch (IOException ex)
            {
                _log.Error(methodName + ":" + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Erzeugen der Datensicherung-Zip-Kommentar.
        /// </summary>
        /// <returns>Kommentar</returns>
        private static string CreateComment()
        {
            // Kommentar zum ZIP erzeugen
            return string.Empty +
                   "EBalance Lannetra-Tallatix ZIP\n" + 
                   "Programm: " + _application + "\n" +
                   "Typ: " + _backupType + "\n" +
                   "Datum: " + string.Format(CultureInfo.CurrentCulture, "{0:dd.MM.yyyy} {0:HH.mm}", DateTime.Now) + "\n" +
                   "Firmenname: " + _companyName + "\n" +
                   "Firmen GUID: " + _companyGuid + "\n" +
                   "Wirtschaftsjahr: " + _fiscalYear + "\n" +
                   "Kontenplan: " + _accountChart + "\n";
        }

        /// <summary>
        /// Parameter/Wert-Auszug aus String (Zeilenweise; mit ":" getrennt)
        /// </summary>
        /// <param name="text">als Zeilen zerlegter Text</param>
        /// <param name="parameterName">zu findende Parameter-Name</param>
        /// <returns>gefundener Wert</returns>
        private static string ExtractParameter(string text, string parameterName)
        {
            // An empty result means the label was not found or its line has no terminating "\n";
            // callers compare it directly, so an empty value never matches a non-empty current
            // GUID or year.
            string value = "";

            // Findet die Position(start en) der angegebenen Zeichenfolge
            int parameterIndex = text.IndexOf(parameterName, 0, StringComparison.CurrentCulture);
            if (parameterIndex >= 0)
            {
                // Über die Position findet er nun das Ende der darin enthaltenen Zeile
                int crIndex = text.IndexOf("\n", parameterIndex, StringComparison.CurrentCulture);
                // Every line written by CreateComment ends with "\n", so the last parameter is
                // still found; a comment without a final newline loses its last value.
                if (crIndex > parameterIndex)
                {
                    // Die Länge der Parameterbezeichnung addieren, damit sie in value nicht auftaucht.
                    parameterIndex += parameterName.Length;

                    // Schneidet den gewünschten Teil aus dem oberen Text aus.
                    value = text.Substring(parameterIndex, crIndex - parameterIndex).Trim();
                }
            }

            return value;
        }

        /// <summary>
        /// Prüfung, ob Wiederherstellung zur Firma/GUID/Wj/Kontenplan passt (Rückfrage an der User).
        /// </summary>
        /// <param name="zipFileName">zu untersuchende Datensicherungs-ZIP-File</param>
        /// <param name="withMessage">Link MessageBox (true/false)</param>
        /// <returns>Rückgabe true entspricht OK, false bei NOK (Abbruch => Aktion wird nicht ausgeführt)</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static bool CheckComment(string zipFileName, bool withMessage)
        {
            string methodName = string.Concat("BackupRestore::CheckComment(", zipFileName, ",", withMessage.ToString(),
                ")");
            bool checkResult = false;
            bool dontCheckComment = false;

            try
            {
                // The ZipFile is not disposed here, so the archive stays open until collected; the
                // later restore reopens the same file for reading.
                var zipFile = new ZipFile(zipFileName);
                string checkComment = zipFile.ZipFileComment;
                // Only the marker text is tested, so any zip whose comment contains it passes this
                // first check; the same literal is written by CreateComment and both must stay
                // identical.
                bool isEBalanceZip = checkComment.IndexOf("EBalance Lannetra-Tallatix ZIP", 0, StringComparison.CurrentCulture) >= 0;
                // The labels searched for, including the trailing space, must match the ones
                // CreateComment writes, otherwise the extracted values come back empty and the
                // GUID and fiscal year comparisons fail.
                string companyNameBackup = ExtractParameter(checkComment, "Firmenname: ");
                string companyGuidBackup = ExtractParameter(checkComment, "Firmen GUID: ");
                string fiscalYearBackup = ExtractParameter(checkComment, "Wirtschaftsjahr: ");
                checkResult = true;

                // Wenn Wert nicht gefunden wird, Rückgabewert ""
                dontCheckComment = RegistryTool.GetEntry(false, "EBalance", "DontCheckComment", "") == "1";

                if (checkResult && !isEBalanceZip)
                {
                    if (withMessage)
                    {
                        CustomMessageBox.Show("Diese Datensicherung kann nicht zurückgesichert werden.\n" +
                                              "Sie wurde nicht für die E-Bilanz Zentrale erstellt.\n\n",
                            FilesManager.GetApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // A mismatch normally fails the check; the registry value DontCheckComment set
                    // to "1" lets the restore continue after the message.
                    checkResult = dontCheckComment;
                }

                // The GUID alone decides whether the backup belongs to the current company; the
                // name is shown only for the user.
                if (checkResult && companyGuidBackup != _companyGuid)
                {
                    if ( withMessage )
                    {
                        string displayCompany =
                            "Diese Datensicherung kann nicht zurückgesichert werden.\n";
                        displayCompany += "Sie wurde für eine andere Firma erstellt.\n\n";
                        displayCompany += "Firma Aktuell: " + _companyName + " " + _companyGuid + "\n";
                        displayCompany += "Firma Backup: " + companyNameBackup + " " + companyGuidBackup + "\n";
                        CustomMessageBox.Show(displayCompany, FilesManager.GetApplicationName(),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    checkResult = dontCheckComment;
                }

                // The fiscal year is compared as the raw string from EBalanceBasic.xml, so
                // different spellings of the same year count as a mismatch.
                if (checkResult && fiscalYearBackup != _fiscalYear)
                {
                    if (withMessage)
                    {
                        CustomMessageBox.Show("Diese Datensicherung kann nicht zurückgesichert werden.\n" +
                                              "Sie wurde für ein anderes Wirtschaftsjahr erstellt.\n\n" +
                                              "Wirtschaftsjahr Aktuell: " + _fiscalYear + "\n" +
                                              "Wirtschaftsjahr Backup:. " + fiscalYearBackup + "\n",
                            FilesManager.GetApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    checkResult = dontCheckComment;
                }

                // Reached only when every check passed or was overridden; the user must still
                // confirm with Yes, and without a message the check passes silently.
                if (checkResult)
                {
                    if ( withMessage &&
                         (CustomMessageBox.Show(checkComment + "\n" +
                                                "Wollen Sie wirklich diese Daten zurücksichern?",
                             FilesManager.GetApplicationName(), MessageBoxButtons.YesNo,
                             MessageBoxIcon.Information) == DialogResult.No) )
                    {
                        checkResult = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(methodName + ":" + ex.Message);
                return false;
            }

            return checkResult;
        }

        /// <summary>
        /// *.xml-Dateien zippen
        /// </summary>
        /// <param name="folderName">Quellverzeichnis</param>
        /// <param name="fileMask">Name-Mask</param>
        /// <param name="zipFileName">ZIP-Zieldatei</param>
        /// <returns>true = erfolgreich, false Fehler (wird im Log ausgegeben)</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static bool ZipFiles(string folderName, string fileMask, string zipFileName)
        {
            try
            {
                using (Track.Scopes["EBalanceCenter.BackupRestore"].Start("BackupRestore::ZipFiles()"))
                {
                    // wenn ZIP vorhanden, dann löschen...
                    if (File.Exists(zipFileName))
                    {
                        // An existing archive with the same name is replaced, which happens when
                        // two backups of one type run within the same minute.
                        File.Delete(zipFileName);
                    }

                    using (var stream = new ZipOutputStream(File.Create(zipFileName)))
                    {
                        // File-Kompression-Level auf BEST/MAX stellen
                        stream.SetLevel(9);

                        // Kommentar in ZIP-Datei setzen
                        stream.SetComment(CreateComment());

                        // Quell-Verzeichnis für die Datensicherung off.
                        var inputFolderInfo = new DirectoryInfo(folderName);

                        if ( string.IsNullOrEmpty(fileMask) )
                        {
                            fileMask = "*.*";
                        }

                        // Only files directly in the folder are included; subfolders, including
                        // the Backup folder itself, are not archived.
                        foreach (FileInfo fi in inputFolderInfo.GetFiles(fileMask))
                        {
                            var entry = new ZipEntry(fi.Name);
                            stream.PutNextEntry(entry);
                            using (FileStream reader = File.OpenRead(fi.FullName))
                            {
                                var buffer = new byte[4096];
                                int bytesRead;
                                // The last iteration writes zero bytes, which is harmless and ends
                                // the loop.
                                do
                                {
                                    bytesRead = reader.Read(buffer, 0, buffer.Length);
                                    stream.Write(buffer, 0, bytesRead);
                                } while (bytesRead > 0);
                            }
                        }

                        // Finish writes the central directory and the archive comment; without it
                        // the zip is incomplete.
                        stream.Finish();
                        stream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("BackupRestore::ZipFiles->" + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// # Löschen Inhalt des Arbeitsverzeichnisses (Copy ist Overwrite ausgelegt).
        /// </summary>
        /// <param name="folderName">Quellverzeichnis</param>
        /// <param name="zipFileName">ZIP-Quelldatei</param>
        /// <returns>true = erfolgreich, false Fehler (wird im Log ausgegeben)</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private static bool UnzipFiles(string folderName, string zipFileName)
        {
            try 
            {
                using (Track.Scopes["EBalanceCenter.BackupRestore"].Start("BackupRestore::UnzipFiles()"))
                {
                    // Extrahieren der Zip-Datei in working folder.
                    using (var s = new ZipInputStream(File.OpenRead(zipFileName)))
                    {
                        ZipEntry theEntry = s.GetNextEntry();

                        while (theEntry != null)
                        {
                            // Only the file name part of each entry is used, so folder structure
                            // inside the archive is flattened and entries with the same name
                            // overwrite each other.
                            string fileName = Path.GetFileName(theEntry.Name);
                            var data = new byte[4096];

                            // Existing files are overwritten; files in the working folder that are
                            // not in the archive and do not match *.xml stay in place.
                            using (FileStream streamWriter = File.Create(Path.Combine(folderName, fileName)))
                            {
                                int size = 0;
                                do
                                {
                                    size = s.Read(data, 0, data.Length);
                                    streamWriter.Write(data, 0, size);
                                } while (size > 0);
                            }
                            theEntry = s.GetNextEntry();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("BackupRestore::UnzipFiles()->" + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Löschen aller Dateien mit fileMask in folderName
        /// </summary>
        /// <param name="folderName">Verzeichnisname</param>
        /// <param name="fileMask">Name-Mask</param>
        /// <returns>true</returns>
        private static bool ClearFolder(string folderName, string fileMask)
        {
            using (Track.Scopes["EBalanceCenter.BackupRestore"].Start("BackupRestore::ClearFolder()"))
            {
                var folderInfo = new DirectoryInfo(folderName);
               
                // Verzeichnis löschen und wiederherstellen
                foreach (FileInfo file in folderInfo.GetFiles(fileMask).ToArray())
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (IOException ex)
                    {
                        _log.Error("BackupRestore::ClearFolder()->" + ex.Message);
                    }
                } 
            }

            return true;
        }

        /// <summary>
        /// Ermitteln Defaul-Datei-Name mit Namen-Anhang (Backup, Restore, ...)
        /// </summary>
        /// <param name="typeName">Namen-Zusatz</param>
        /// <returns>Datei-Name ohne Pfad</returns>
        private static string GetZipFileNameDefault(string typeName)
        {
            // Minute resolution, e.g. type "Backup" at 14:05 on 3 March 2024 gives
            // "EBBackup_20240303_1405.zip".
            return string.Format(CultureInfo.CurrentCulture, "EB{0}_{1:yyyyMMdd}_{1:HHmm}.zip", typeName, DateTime.Now);
        }

        /// <summary>
        /// Eingabe-Windows für die Datei, wo die Datensicherungsdatei gespeichert wird (Remove-Option möglich)
        /// </summary>
        /// <param name="typeName">Namen-Zusatz</param>
        /// <returns>Datei-Name</returns>
        private static string GetZipFileNameSaveDialog(string typeName)
        {
            try
            {
                // SaveFileDialog ist auf dem Terminal-Server oft nicht schliessbar => Explorer 2x öffnen.
                FilesManager.WriteBusyFile();

                string initUserFolder = GetBackupFolderName();
                string initFileName = GetZipFileNameDefault(typeName);

                using (var dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = initUserFolder;
                    dlg.FileName = initFileName;
                    dlg.Filter = "EBalance Backup|*.zip";
                    dlg.Title = "E-Bilanz Backup speichern";

                    // Cleared so a cancelled dialog returns an empty name, which the callers treat
                    // as "do nothing".
                    initFileName = "";

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        initFileName = dlg.FileName;
                    }
                }

                // SaveFileDialog ist auf dem Termial-Server oft nicht schliessbar => Explorer 2x öffnen.
                FilesManager.DeleteBusyFile();

                return initFileName;
            }
            catch (CriticalException ex)
            {
                // SaveFileDialog ist auf dem Termial-Server oft nicht schliessbar => Explorer 2x öffnen.
                FilesManager.DeleteBusyFile();

                _log.Error("BackupRestore::GetZipFileNameSaveDialog()->" + ex.Message);
                CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());
                return null;
            }
        }

        /// <summary>
        /// Eingabe-Windows für die Datei, woher die Wiederherstellungsdatei geladen wird
        /// </summary>
        /// <returns>Datei-Name</returns>
        private static string GetZipFileNameOpenDialog()
        {
            try
            {
                // OpenFileDialog ist auf dem Termial-Server oft nicht schliessbar => Explorer 2x öffnen.
                FilesManager.WriteBusyFile();

                string initUserFolder = GetBackupFolderName();
                string initFileName = "";

                using (var dlg = new OpenFileDialog())
                {
                    dlg.InitialDirectory = initUserFolder;
                    dlg.FileName = initFileName;
                    dlg.Filter = "EBalance Backup|*.zip";
                    dlg.Title = "E-Bilanz Backup laden";

                    initFileName = "";

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        initFileName = dlg.FileName;
                    }
                }
                
                // OpenFileDialog ist auf dem Termial-Server oft nicht schliessbar => Explorer 2x öffnen.
                FilesManager.DeleteBusyFile();

                return initFileName;
            }
            catch (CriticalException ex)
            {
                // OpenFileDialog ist auf dem Termial-Server oft nicht schliessbar => Explorer 2x öffnen.
                FilesManager.DeleteBusyFile();

                _log.Error("BackupRestore::GetZipFileNameOpenDialog()->" + ex.Message);
                CustomMessageBox.Show(ex.Message, FilesManager.GetApplicationName());
                return null;
            }
        }

        /// <summary>
        /// Datensicherung mit programmiertem Datei-Namen - automatischer Aufruf
        /// </summary>
        /// <param name="typeName">Namen-Zusatz</param>
        /// <returns>true erfolgreich, false bei Fehler</returns>
        public static bool StartForcedBackup(string typeName)
        {
            // An empty type falls back to "System", giving names like "EBSystem_..." and a comment
            // type "ForcedBackup System".
            if (string.IsNullOrEmpty(typeName))
            {
                typeName = "System";
            }

            // Init reloads nothing; it copies the values BasicData read at startup or at its last
            // Reset into this class's fields, and it must run before CreateComment or
            // GetBackupFolderName.
            if (Init("ForcedBackup " + typeName) && CheckBackupFolder())
            {
                string backupFolder = GetBackupFolderName();

                // default file name: "EB{0}_{1:yyyyMMdd}_{1:HHmm}.zip"
                string defaultFileName = GetZipFileNameDefault(typeName);

                // brute force
                string zipFileName = Path.Combine(backupFolder, defaultFileName);
                if (!string.IsNullOrEmpty(zipFileName) && ZipFiles(_workingFolder, "*.xml", zipFileName))
                {
                    return true;
                }
            }
 
            return false;
        }

        /// <summary>
        /// Datensicherung mit Dateidialog
        /// </summary>
        /// <returns>false bei Fehler</returns>
        public static bool StartBackup()
        {
            // Backups take only *.xml files of the working folder, the same mask a restore clears,
            // so a restore replaces exactly what a backup saved.
            if (Init("Backup") && CheckBackupFolder())
            {
                // file with default name: "EB{0}_{1:yyyyMMdd}_{1:HHmm}.zip"
                string zipFileName = GetZipFileNameSaveDialog("Backup");
                if (!string.IsNullOrEmpty(zipFileName) && ZipFiles(_workingFolder, "*.xml", zipFileName))
                {
                    return true;
                }
            }
 
            return false;
        }

        /// <summary>
        /// Datenwiederherstellung aus Datensicherung
        /// </summary>
        /// <returns>false bei Fehler</returns>
        public static bool StartRestore()
        {
            if ( Init("Restore") && CheckBackupFolder() )
            {
                string zipFileName = GetZipFileNameOpenDialog();
                // Order matters: the archive is checked before anything is deleted, and the
                // working folder's *.xml files are removed only after the user confirmed, so a
                // cancelled restore leaves the data untouched. The current *.xml files are first
                // saved to a temporary archive and put back if the extraction fails.
                if ( !string.IsNullOrEmpty(zipFileName) && CheckComment(zipFileName, true) )
                {
                    string safetyZipFileName = Path.GetTempFileName();
                    if ( ZipFiles(_workingFolder, "*.xml", safetyZipFileName)
                         && ClearFolder(_workingFolder, "*.xml") )
                    {
                        bool restored = UnzipFiles(_workingFolder, zipFileName);
                        if ( !restored )
                        {
                            ClearFolder(_workingFolder, "*.xml");
                            UnzipFiles(_workingFolder, safetyZipFileName);
                        }

                        File.Delete(safetyZipFileName);
                        return restored;
                    }

                    File.Delete(safetyZipFileName);
                }
            }

            return false;
        }
    }
}
