/*
 * Opens the memo dialogs for notes, attached voucher files and administration, and imports a
 * single file without a dialog, all against an IMemoDataProvider passed in on each call. The
 * setter methods only store texts, the help file, voucher limits and import options in fields.
 * Each later EditFile or AddFile call copies the current values into a newly created dialog or
 * handler, so a setter must run before the call it should affect. EditNote, EditFile and AddFile
 * share one lock protocol: refuse when the id is locked, otherwise lock it, do the work, and free
 * it in a finally block. Each entry point returns true only when its dialog ends with OK or, for
 * AddFile, when AddNew reports success.
 */
using Lannetra.BuchhalterCommon.Memo.Interfaces;
using Valvavel.Core.Diagnostics.Logging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Lannetra.BuchhalterCommon.Memo.UserInterface
{
    /// <summary>
    /// One instance can serve many calls. The stored settings persist between them, and nothing is
    /// reset after a dialog closes.
    /// </summary>
    public class MemoUserInterface
    {
        public MemoUserInterface()
        {
        }

        /// <summary>
        /// Stored and handed to the note, file and administration dialogs opened afterwards;
        /// AddFile does not pass it on.
        /// </summary>
        public void SetHelpFile(string helpFile)
        {
            _helpFile = helpFile;
        }

        /// <summary>
        /// Text des Buttons zum Anzeigen einer Datei
        /// </summary>
        /// <param name="text"></param>
        public void SetButtonShowTextForEditFile(string text)
        {
            // The button texts and the empty viewer message are read only by EditFile. They stay
            // null until set and are passed on as null.
            _buttonShowEditFileText = text;
        }

        /// <summary>
        /// Text des Buttons zum Anlegen einer Datei
        /// </summary>
        /// <param name="text"></param>
        public void SetButtonNewTextForEditFile(string text)
        {
            _buttonNewEditFileText = text;
        }

        /// <summary>
        /// Text des Buttons zum Löschen vom Belegen
        /// </summary>
        /// <param name="text"></param>
        public void SetButtonDeleteTextForEditFile(string text)
        {
            _buttonDeleteEditFileText = text;
        }

        /// <summary>
        /// Text des Buttons zum Abbrechen
        /// </summary>
        /// <param name="text"></param>
        public void SetButtonAbortTextForEditFile(string text)
        {
            _buttonAbortEditFileText = text;
        }

        /// <summary>
        /// Text des leeren Bildfensters
        /// </summary>
        /// <param name="text"></param>
        public void SetEmptyMessageForViewer(string text)
        {
            _emptyMessageForViewer = text;
        }

        /// <summary>
        /// Maximale digitale Belegspeicherung
        /// </summary>
        /// <param name="size"></param>
        public void SetDigitalVoucherMaxSize(int size)
        {
            // Read by both EditFile and AddFile; it stays 0 until this is called.
            _digitalVoucherMaxSize = size;
        }

        /// <summary>
        /// Max. digitale Belegspeicherung - Typ
        /// </summary>
        /// <param name="digitalVoucherType"></param>
        public void SetDigitalVoucherType(string digitalVoucherType)
        {
            _digitalVoucherType = digitalVoucherType;
        }

        /// <summary>
        /// Filter, welche Dateien überhaupt zugelassen sind
        /// tps://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.openfiledialog.filter?view=netframework-4.8
        /// </summary>
        /// <param name="digitalVoucherFileTypeFilter"></param>
        public void SetDigitalVoucherFileTypeFilter(string digitalVoucherFileTypeFilter)
        {
            _digitalVoucherFileTypeFilter = digitalVoucherFileTypeFilter;
        }

        /// <summary>
        /// Antivirus-Check aktivieren
        /// </summary>
        /// <param name="handleFilesForAV"></param>
        public void SetHandleFilesForAV(bool handleFilesForAV)
        {
            // Like the voucher limits, this and the two settings below reach both EditFile and
            // AddFile.
            _handleFilesForAV = handleFilesForAV;
        }

        /// <summary>
        /// Mehrfachauswahl von Dateien ist möglich
        /// </summary>
        /// <param name="multiSelect"></param>
        public void SetMultiSelect(bool multiSelect)
        {
            _multiSelect = multiSelect;
        }

        /// <summary>
        /// Letztes Verzeichnis für den AntiVirus Import
        /// </summary>
        /// <param name="lastPathForAV"></param>
        public void SetLastPathForAV(string lastPathForAV)
        {
            _lastPathForAV = lastPathForAV;
        }

        /// <summary>
        /// Returns false without any message for a null provider or an empty id; only a locked id
        /// shows a message box. For example, if noteId "A7" is already locked, the exclamation box
        /// appears and false is returned with the lock untouched, since SetLocked is never reached.
        /// </summary>
        public bool EditNote(IMemoDataProvider dataProvider, string titleText, string noteId)
        {
            var res = false;

            // The id is logged before validation, so rejected calls are logged too; a null id
            // concatenates as an empty string.
            _log.Info("EditNote(" + noteId + ")");

            if (dataProvider == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(noteId))
            {
                return false;
            }

            if (dataProvider.IsLocked(noteId))
            {
                var mes = string.Format(CultureInfo.CurrentCulture, "Die Notiz wird momentan verwendet.\nEine Bearbeitung ist nicht möglich.");
                MessageBox.Show(mes, "Notizen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The dialog is created before the lock is taken, so a failing constructor leaves
            // nothing locked. Because the finally block sits inside the using, the lock is freed
            // before the dialog is disposed.
            using (var memoEditNote = new MemoEditNote())
            {
                dataProvider.SetLocked(noteId);
                try
                {
                memoEditNote.SetDataProvider(dataProvider);
                memoEditNote.SetTitle(titleText);
                memoEditNote.SetId(noteId);
                memoEditNote.SetHelpFile(_helpFile);
                // ShowDialog blocks until the dialog closes, so the lock is held for the whole
                // editing session. Any result other than OK, such as Cancel, yields false.
                res = memoEditNote.ShowDialog() == DialogResult.OK;
                }
                finally
                {
                    // Runs even when setup or the dialog throws, so a failed session does not
                    // leave the id locked; the exception still reaches the caller.
                    dataProvider.FreeLocked(noteId);
                }
            }
            return res;
        }

        /// <summary>
        /// Bearbeiten von Belegen
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="titleText"></param>
        /// <param name="fileId"></param>
        /// <param name="enableDelete"></param>
        /// <param name="enableInsert"></param>
        /// <returns></returns>
        public bool EditFile(IMemoDataProvider dataProvider, string titleText, string fileId, bool enableDelete, bool enableInsert)
        {
            var res = false;

            _log.Info("EditFile(" + fileId + ")");

            if (dataProvider == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(fileId))
            {
                return false;
            }

            // Same check as in EditNote, with the voucher wording. With the same provider, an open
            // EditFile dialog for an id makes AddFile refuse that id, and the other way round.
            if (dataProvider.IsLocked(fileId))
            {
                var mes = string.Format(CultureInfo.CurrentCulture, "Diese Belege werden momentan verwendet.\nEine Bearbeitung ist nicht möglich.");
                MessageBox.Show(mes, "Belege", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            using (var memoEditFile = new MemoEditFile())
            {
                dataProvider.SetLocked(fileId);
                try
                {
                // All stored settings are copied in here, so a setter called while this dialog is
                // open does not reach it. enableDelete and enableInsert come from the call, not
                // from fields.
                memoEditFile.SetDataProvider(dataProvider);
                memoEditFile.SetTitle(titleText);
                memoEditFile.SetButtonShowText(_buttonShowEditFileText);
                memoEditFile.SetButtonNewText(_buttonNewEditFileText);
                memoEditFile.SetButtonDeleteText(_buttonDeleteEditFileText);
                memoEditFile.SetButtonAbortText(_buttonAbortEditFileText);
                memoEditFile.SetEmptyMessageForViewer(_emptyMessageForViewer);
                memoEditFile.SetId(fileId);
                memoEditFile.SetHelpFile(_helpFile);
                memoEditFile.SetEnableDelete(enableDelete);
                memoEditFile.SetEnableInsert(enableInsert);
                memoEditFile.SetDigitalVoucherMaxSize(_digitalVoucherMaxSize);
                memoEditFile.SetDigitalVoucherType(_digitalVoucherType);
                memoEditFile.SetDigitalVoucherFileTypeFilter(_digitalVoucherFileTypeFilter);
                memoEditFile.SetHandleFilesForAV(_handleFilesForAV);
                memoEditFile.SetMultiSelect(_multiSelect);
                memoEditFile.SetLastPathForAV(_lastPathForAV);
                res = memoEditFile.ShowDialog() == DialogResult.OK;
                }
                finally
                {
                    dataProvider.FreeLocked(fileId);
                }
            }
            return res;
        }

        public bool AddFile(IMemoDataProvider dataProvider, string fileId, string fileName, bool isMarked)
        {
            var res = false;

            _log.Info("AddFile(" + fileId + ")");

            if (dataProvider == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(fileId))
            {
                return false;
            }

            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            // All the checks before this return false silently and come before the lock check, so
            // a missing file never produces the locked message. File.Exists is also false for a
            // directory path.
            if (File.Exists(fileName) == false)
            {
                return false;
            }

            if (dataProvider.IsLocked(fileId))
            {
                var mes = string.Format(CultureInfo.CurrentCulture, "Diese Belege werden momentan verwendet.\nEine Bearbeitung ist nicht möglich.");
                MessageBox.Show(mes, "Belege", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            dataProvider.SetLocked(fileId);
            try
            {
            // A new handler is created on every call, so no import state carries over between
            // AddFile calls.
            var memoEditFileHandling = new MemoEditFileHandling();
            memoEditFileHandling.SetDigitalVoucherMaxSize(_digitalVoucherMaxSize);
            memoEditFileHandling.SetDigitalVoucherType(_digitalVoucherType);
            memoEditFileHandling.SetDigitalVoucherFileTypeFilter(_digitalVoucherFileTypeFilter);
            memoEditFileHandling.SetDataProvider(dataProvider);
            // The stored files of the id come first, since the import writes back the whole list.
            memoEditFileHandling.GetData(fileId);
            memoEditFileHandling.SetHandleFilesForAV(_handleFilesForAV);
            memoEditFileHandling.SetMultiSelect(_multiSelect);
            memoEditFileHandling.SetLastPathForAV(_lastPathForAV);
            // The result is whatever AddNew reports; isMarked is passed straight through.
            res = memoEditFileHandling.AddNew(fileId, fileName, isMarked);
            }
            finally
            {
                dataProvider.FreeLocked(fileId);
            }

            return res;
        }

        /// <summary>
        /// Only the provider is checked. No id is involved, so no lock is taken around this dialog.
        /// </summary>
        public bool Administration(IMemoDataProvider dataProvider, string titleText)
        {
            var res = false;

            _log.Info("Administration()");

            if (dataProvider == null)
            {
                return false;
            }

            using (var memoAdministration = new MemoAdministration())
            {
                memoAdministration.SetDataProvider(dataProvider);
                memoAdministration.SetTitle(titleText);
                memoAdministration.SetHelpFile(_helpFile);
                res = memoAdministration.ShowDialog() == DialogResult.OK;
            }
            return res;
        }

        /// <summary>
        /// Shared by all instances; each entry point writes one Info line naming the method and,
        /// where there is one, the id.
        /// </summary>
        static readonly Logger _log = LogManager.GetCurrentClassLogger();

        private string _helpFile;
        private string _buttonShowEditFileText;
        private string _buttonNewEditFileText;
        private string _buttonDeleteEditFileText;
        private string _buttonAbortEditFileText;
        private string _emptyMessageForViewer;
        private int _digitalVoucherMaxSize;
        private string _digitalVoucherType;
        private string _digitalVoucherFileTypeFilter;
        private bool _handleFilesForAV;
        /// <summary>
        /// Defaults to true through this initializer, while the other options start at null, 0 or
        /// false until their setters run.
        /// </summary>
        private bool _multiSelect = true;
        private string _lastPathForAV;
    }
}
