/*
 * COM-visible entry point for writing and exporting the protocol. The parameterless constructor
 * reuses one static default persister, creating a DbProtocolPersister when none is set.
 * ActivateCsvFailback, reached when that creation throws or through the database persister's
 * failback callback, switches to a CSV file and logs the error. The AddEntry overloads build a
 * ProtocolEntry with truncated text and resolved user names, then hand it to the current
 * persister. ExportToCsv checks a right through a static callback, optionally shows dialogs,
 * purges old database entries and copies every stored entry into the chosen file.
 */
using System;
using System.IO;
using static System.Environment;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Lannetra.Components.Protocol.Persistance;
using System.Security.Principal;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.SqlQuery;
using Tallatix.BusinessComponents.Core.Objects;
using Valvavel.Core.Persistence.Runtime;
using System.Data.Common;
using Lannetra.Components.Protocol.Helper;
using Lannetra.Components.DataProtectionTaskDialogs;
using Lannetra.Components.Telemetry;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.Components.Protocol
{
    [ComVisible(true)]
    [Guid("663538F9-E4E9-4AAB-A9CA-F63B4FA6D31B")]
    [ProgId("Tallatix.Components.ProtocolProvider")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IProtocolProvider))]
    public class ProtocolProvider : IProtocolProvider, IDisposable
    {

        /// <summary>
        /// _persister is what this instance writes to and reads from. _defaultPersister is static,
        /// so parameterless constructors reuse whichever persister is set there until a Dispose
        /// clears it.
        /// </summary>
        private IProtocollPersister _persister;
        private static IProtocollPersister _defaultPersister;
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        #region Constructors

        public ProtocolProvider(IProtocollPersister persister)
        {
            _persister = persister;
        }

        /// <summary>
        /// Builds the database persister only when no default exists. A CSV persister left by an
        /// earlier failback also counts as existing and is reused.
        /// </summary>
        public ProtocolProvider()
        {
            try
            {
                if (_defaultPersister == null)
                {
                    _defaultPersister = new DbProtocolPersister(GetFailbackCallback());
                }   

                _persister = _defaultPersister;
            }
            catch (Exception ex)
            {
                ActivateCsvFailback(ex);
            }
        }

        /// <summary>
        /// Returns ActivateCsvFailback bound to this instance, or null when DatabaseHelper
        /// disallows CSV failback; with null, DbProtocolPersister throws its initialisation errors
        /// instead.
        /// </summary>
        private Action<Exception> GetFailbackCallback()
        {
            return DatabaseHelper.IsCsvFailbackAllowed() ? ActivateCsvFailback : (Action<Exception>)null;
        }

        /// <summary>
        /// Logs the error, then points this provider and the shared default at a fixed CSV file
        /// under the common application data folder. It assigns the persister before calling
        /// AddEntry, so the two entries holding the message and the stack trace go into that file.
        /// </summary>
        internal void ActivateCsvFailback(Exception ex)
        {
            ValvavelLogger.Error(Valvavel.Core.Diagnostics.Logging.Category.Generic, ex, "Fail to init ProtocolProvider: " + ex.Message);
            string dataFold = Environment.GetFolderPath(SpecialFolder.CommonApplicationData);
            dataFold = Path.Combine(dataFold, "Tallatix", "lx-prod.csv");
            _persister = new CvsProtocolPersister(dataFold);
            _defaultPersister = _persister;
            this.AddEntry("Zentral", "Fehler: " + ex.Message, false);
            this.AddEntry("Zentral", "Fehler: " + ex.StackTrace, false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The user comes from GetLxUserName, and the timestamp is the local time at which the
        /// entry is built.
        /// </summary>
        public void AddEntry(string application, string text, bool write)
        {
            var newEntry = CreateNewEntryObject(application, text, write);
            _persister.Add(newEntry);
        }

        /// <summary>
        /// Takes the user name from the caller instead of resolving it.
        /// </summary>
        public void AddEntry(string application, string lxUserName, string text, bool write)
        {
            var newEntry = CreateNewEntryObject(application, lxUserName, text, write);
            _persister.Add(newEntry);
        }

        /// <summary>
        /// Overwrites the timestamp set by the ProtocolEntry constructor.
        /// </summary>
        public void AddEntry(DateTime timestamp, string application, string text, bool write)
        {
            var newEntry = CreateNewEntryObject(application, text, write);
            newEntry.Timestamp = timestamp;
            _persister.Add(newEntry);
        }

        public void AddEntry(DateTime timestamp, string application, string lxUserName, string text, bool write)
        {
            var newEntry = CreateNewEntryObject(application, lxUserName, text, write);
            newEntry.Timestamp = timestamp;
            _persister.Add(newEntry);
        }

        /// <summary>
        /// Only a database persister tracks companies; with any other persister this does nothing.
        /// </summary>
        internal void ChangeActiveCompanyImpl(object companyId, string applicationRegistryName)
        {
            var db = _persister as DbProtocolPersister;

            db?.ChangeActiveCompany(companyId, applicationRegistryName);
        }

        public void ChangeActiveCompany(int companyId, string applicationRegistryName)
        {
           ChangeActiveCompanyImpl(companyId, applicationRegistryName);
        }

        /// <summary>
        /// Numeric strings go through the int overload; others are passed on unchanged as the
        /// company id. Parsing uses the current culture and NumberStyles.Any, so "12" becomes 12,
        /// "A1" stays a string, and under a culture using a dot for thousands "1.000" becomes 1000.
        /// </summary>
        public void ChangeActiveCompany(string companyId, string applicationRegistryName)
        {
            int companyIdAsInt = Int32.MaxValue;
            if (int.TryParse(companyId, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out companyIdAsInt))
                ChangeActiveCompany(companyIdAsInt, applicationRegistryName);
            else
                ChangeActiveCompanyImpl(companyId, applicationRegistryName);
        }

        /// <summary>
        /// Export without dialogs. A missing right shows a message box with no owner window and
        /// returns. Otherwise it purges old database entries, records telemetry, empties or creates
        /// the file, and appends each stored entry as a line in storage order.
        /// </summary>
        public void ExportToCsv(string filename)
        {
            if (!CheckExportRight(IntPtr.Zero))
            {
                return;
            }

            TryCleanupOldEntries();

            DoTelemetry();

            EmptyFile(filename);

            var exportPersister = new CvsProtocolPersister(filename);
            foreach (ProtocolEntry entry in _persister.LoadAllEntries())
            {
                exportPersister.Add(entry);
            }
        }

        /// <summary>
        /// File.OpenWrite creates a missing file, and SetLength(0) drops any old content, so the
        /// appends that follow start from an empty file.
        /// </summary>
        private static void EmptyFile(string filename)
        {
            using (var fileStream = File.OpenWrite(filename))
            {
                fileStream.SetLength(0);
            }
        }

        /// <summary>
        /// Adds one to a summed ExportToCsv counter under Components.Protocol. A null telemetry
        /// instance skips the record, and any exception is swallowed.
        /// </summary>
        private static void DoTelemetry()
        {
            try
            {
                Telemetry.Telemetry telemetry = Telemetry.Telemetry.GetCurrentInstance();
                telemetry?.AddRecord(new Record("Components.Protocol", new Field("ExportToCsv", 1, AggregationType.Sum)), true);
            }
            catch
            {
                //do nothing, telemetry is optional
            }
        }

        /// <summary>
        /// Interactive export whose dialogs are owned by the given window. A missing right, an
        /// answer other than Yes to the first data-protection dialog, or a save dialog not closed
        /// with OK ends without exporting.
        /// </summary>
        public void ExportToCsv(IntPtr windowHandleParent)
        {
            if (!CheckExportRight(windowHandleParent))
            {
                return;
            }

            if (!ShowExportTaskDialogs(windowHandleParent))
            {
                return;
            }

            SaveFileDialog saveFile = ShowSaveFileDialog(windowHandleParent, out bool save);
            if (save)
            {
                this.ExportToCsv(saveFile.FileName);
            }
        }

        private static bool ShowExportTaskDialogs(IntPtr windowHandleParent)
        {
            HWND hwndParent = new HWND(windowHandleParent);
            DataProtectionResult ret = DataProtectionTaskDialogs.DataProtectionTaskDialogs.PredefinedDataProtectionTaskDialog(hwndParent, PredefinedDataProtectionDialogs.ExportActiveProtocol);
            if (ret != DataProtectionResult.Yes)
            {
                return false;
            }

            DataProtectionTaskDialogs.DataProtectionTaskDialogs.PredefinedDataProtectionTaskDialog(hwndParent, PredefinedDataProtectionDialogs.GetActionFromUser);
            return ret == DataProtectionResult.Yes;
        }

        /// <summary>
        /// Opens in the user's documents folder with a txt filter and an overwrite prompt. save is
        /// true only for DialogResult.OK, and the dialog is returned so the caller can read
        /// FileName.
        /// </summary>
        private static SaveFileDialog ShowSaveFileDialog(IntPtr windowHandleParent, out bool save)
        {
            SaveFileDialog saveFile = new SaveFileDialog
            {
                OverwritePrompt = true,
                FileName = "*",
                DefaultExt = "txt",
                ValidateNames = true
            };

            HWND hwndParent = new HWND(windowHandleParent);
            saveFile.Filter = "Text|*.txt";
            saveFile.InitialDirectory = GetFolderPath(Environment.SpecialFolder.Personal);
            saveFile.RestoreDirectory = true;
            save = saveFile.ShowDialog(hwndParent) == DialogResult.OK;
            return saveFile;
        }

        /// <summary>
        /// No callback means the export is allowed. Otherwise the callback is asked with a fixed
        /// code; a false answer shows a warning owned by the given window when the handle is not
        /// zero, or an unowned one when it is.
        /// </summary>
        private bool CheckExportRight(IntPtr windowHandleParent)
        {
            if(RightRequestCallback == null)
            {
                return true;
            }
            else
            {
                var hasRight = RightRequestCallback.Invoke(1033);
                if (!hasRight)
                {
                    if (windowHandleParent != IntPtr.Zero)
                    {
                        System.Windows.Forms.MessageBox.Show(new HWND(windowHandleParent), "Sie verfügen nicht über das erforderliche Recht für diese Aktion!\r\n\r\nSie benötigen folgendes Recht:\r\n\t.-> Allgemein\r\n\t\t-> Datenschutz\r\n\t\t\t-> Protokoll\r\n\r\n\r\nSetzen Sie sich mit dem Supervisor in Verbindung, um dieses Recht zu erhalten.", "Unzureichende Berechtigung", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Sie verfügen nicht über das erforderliche Recht für diese Aktion!\r\n\r\nSie benötigen folgendes Recht:\r\n\t.-> Allgemein\r\n\t\t-> Protokoll\r\n\r\n\r\nSetzen Sie sich mit dem Supervisor in Verbindung, um dieses Recht zu erhalten.", "Unzureichende Berechtigung", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }

                return hasRight;
            }
        }

        /// <summary>
        /// Cleanup applies only to a database persister, and its errors propagate and abort the
        /// export before the file is touched.
        /// </summary>
        private void TryCleanupOldEntries()
        {
            var db = _persister as DbProtocolPersister;
            db?.CleanUpOldEntries();
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Per-instance user name. When null or empty, GetLxUserName falls back to the static
        /// GetActiveLxUserName callback.
        /// </summary>
        public string ActiveUser { get; set; }

        public static Func<string> GetActiveLxUserName { get; set; }

        /// <summary>
        /// Called by DbProtocolPersister before connecting and when reconnecting. It is static, so
        /// setting it through either Activate method affects all providers and persisters.
        /// </summary>
        public static Action InitSessionInstance { get; set; }

        public static Func<int, bool> RightRequestCallback { get; set; }

        #endregion

        #region Internal Methods

        public void ActivateStdInitSession()
        {
            InitSessionInstance = DatabaseHelper.InitStdSession;
        }

        public void ActivateStdStandaloneInitSession()
        {
            InitSessionInstance = DatabaseHelper.InitStdStandaloneSession;
        }

        private string GetWindowsUser()
        {
            return WindowsIdentity.GetCurrent().Name;
        }

        /// <summary>
        /// Returns ActiveUser as it is, null or empty, when it is empty and no callback is set.
        /// </summary>
        private string GetLxUserName()
        {
            if (string.IsNullOrEmpty(ActiveUser) && GetActiveLxUserName != null)
            {
                return GetActiveLxUserName();
            }
            return ActiveUser;
        }

        internal IProtocollPersister Persister { get { return _persister; } }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the shared default when it differs from this instance's persister, then
        /// disposes this instance's persister. It then clears the shared default so the next
        /// parameterless constructor creates a new one.
        /// </summary>
        public void Dispose()
        {
            if (_defaultPersister != null && !_defaultPersister.Equals(_persister))
            {
                _defaultPersister.Dispose();
            }

            _persister?.Dispose();

            _defaultPersister = null;
        }

        /// <summary>
        /// Text longer than 200 characters is cut to its first 200, so 250 characters become 200. A
        /// null text throws here because Length is read.
        /// </summary>
        private ProtocolEntry CreateNewEntryObject(string application, string text, bool write)
        {
            if(text.Length > 200)
            {
                text = text.Remove(200);
            }

            return new ProtocolEntry
            {
                Application = application,
                Text = text,
                WriteAccess = write,
                WindowsUser = GetWindowsUser(),
                TallatixUser = GetLxUserName()
            };
        }

        /// <summary>
        /// Same truncation as the other overload; the user name comes from the caller.
        /// </summary>
        private ProtocolEntry CreateNewEntryObject(string application, string lxUserName, string text, bool write)
        {
            if (text.Length > 200)
            {
                text = text.Remove(200);
            }

            return new ProtocolEntry
            {
                Application = application,
                Text = text,
                WriteAccess = write,
                WindowsUser = GetWindowsUser(),
                TallatixUser = lxUserName
            };
        }



        #endregion
    }
}
