using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security.Policy;
using System.Timers;
using System.Windows.Forms;
using Lannetra.Components.OfficeExport.Excel;
using Lannetra.Components.OfficeExport.LexSheet.Properties;
using Lannetra.Components.OfficeExport.SAXExcel;
using Lannetra.Components.OfficeExport.SAXExcel.LexSheet;
using System.Diagnostics;
using System.Runtime.Remoting.Lifetime;

/// <summary>
/// Every comment for this code you can find in headerfile <see cref="ILexSheetExporter"/>
/// </summary>
namespace Lannetra.Components.OfficeExport.LexSheet {
    //This Guid shouldn't be changed from version to version certainly not!
    [ProgId("Lannetra.Components.OfficeExport.LexSheet.Exporter")]
    [Guid("341EBB9A-FB2E-45D0-8AC4-18F399C01AED")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ILexSheetExporter))]
    public class Exporter : ILexSheetExporter, IDisposable {
        #region IDisposable Members

	//Needed to achieve dispose state of ILexSheetExporter
        bool _disposed;

        /// <summary>
        /// This marker is appended to paths sent to the purge process to flag the file as
        /// permanent. Only paths sent with TemporaryFile == false carry it.
        /// </summary>
        const string SpecialDecoratorForNotTempFiles = "#to_not_be_deleted#";

        /// <summary>
        /// True after a direct shell start, false after the purger was started. It decides whether
        /// StartAssociatedProgramForFile uses the pipe.
        /// </summary>
        bool _withoutTempFile;

        /// <summary>
        /// This joins the four task-dialog commands.
        /// </summary>
        readonly char taskDialogCommandSeparator = '|';
        /// <summary>
        /// This separates a command's button text from its details line.
        /// </summary>
        readonly char titleDetailsButtonSeparator = '\n';

        /// <summary>
        /// This is the timeout in milliseconds passed to PipeClient.Send. With 2000, sending gives
        /// up after 2 seconds.
        /// </summary>
        readonly int communicationTimeOut = 2000;    //msec

        PipeClient _communicationChannel;
        Process _currentProcess;

        AppDomain _hostedAppDomain;

        LexSheetData _spreadsheetData;


        /// <summary>
		/// Dispose method of IDispose. <see href="http://msdn.microsoft.com/en-us/library/b1yfkh5e.aspx"/>
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Additional Dispose function, which takes a flag to indicate if cleanup is needed.
		/// </summary>
		/// <param name="disposing">
		/// Flag is true if Dispose ist called by Dispose method and false if called by destructor.
		/// </param>
	    protected virtual void Dispose(bool disposing) {
			if(!_disposed) {
				if(disposing) {
                    if(null != _currentProcess) {

                        // In direct-shell mode no pipe client was created, so there is nothing to
                        // drop.
                        if (!_withoutTempFile) {
                            _communicationChannel = null;
                        }

                        // Close only releases the handle. The purger or the program that opened
                        // the file keeps running.
                        _currentProcess.Close();
                        _currentProcess = null;
                    }
					// Cleanup's status is ignored here. Disposal is marked complete either way.
					Cleanup();
                }
                _disposed = true;
			}  
		}
		/// <summary>
		/// Checks if objec is already disposed and throws <c>ObjectDisposedException</c> 
        /// otherwise.
		/// </summary>
		protected void CheckIfObjectIsDisposed() {
			if(_disposed) {
				throw new ObjectDisposedException(GetType().ToString());
            }
        }
        #endregion IDisposable Members


        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary>
        public StatusCode Init() {
            // Any failure leaves _spreadsheetData null. Every later call then fails inside its try
            // block and returns NotOk.
            try {
                //Because the dll must have read and write permissions in its own
                //directory structure, and because this directory can be deeply nested
                //under the /Vault folder structure, we create the application domain
                //and lease in the AppDomain.BaseDirectory.
                AppDomainSetup ads = new AppDomainSetup();
                // The hosted domain probes the same base directory as the calling domain. The
                // assembly named below has to be found there.
                ads.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;

                //Also, because this structure is not really a user application, but
                //rather a caller to assemblies that need user approval, or at least
                //control structures, we need to explicitly set it up as a priveliged
                //application by its qualities, so it can write the cache and make the
                //user interface windows.
                Evidence ev = new Evidence();
                ev.AddAssembly(new ApplicationDirectory(
                            System.Reflection.Assembly.GetExecutingAssembly().FullName));
                ev.AddHost(new Zone(System.Security.SecurityZone.MyComputer));

                //Once we have specified those characteristics, we can create the
                //application domain with confidence that we will have report
                //privilege to access our code and report the results of the
                //run from/in an appropriate setting.
                _hostedAppDomain = AppDomain.CreateDomain("Demo", ev, ads);
                // Creating the object by assembly and type name makes it live inside the hosted
                // domain, not in the caller's.
                var temporaryObjectHandle = _hostedAppDomain.CreateInstance(typeof(LexSheetData).Assembly.FullName,
                    "Lannetra.Components.OfficeExport.SAXExcel.LexSheet.LexSheetData");
                // The object lives in the hosted AppDomain and is reached through a proxy, so
                // every call on it crosses the domain boundary. Arguments must be serializable or
                // marshal-by-ref, and the proxy is subject to a remoting lease.
                _spreadsheetData = (LexSheetData)temporaryObjectHandle.Unwrap();
            }
            catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SaveAs(string filePath) {
            try {
                // _spreadsheetData is null before Init or after Cleanup. The resulting exception
                // is caught below as NotOk.
                _spreadsheetData.WriteSaxDocument(filePath);
            } catch (System.IO.IOException) {
                MessageBox.Show(Resource.FileInUseCaption, 
                    string.Empty, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
                return StatusCode.NotOk;
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetTitle(string title,
                                   int size,
                                   bool isBold,
                                   Alignment alignment) {
            try {
                var spreadSheetTitle = new SpreadsheetTitle {
                                                                Title = title,
                                                                Size = size,
                                                                IsBold = isBold,
                                                                HorizontalAlignment = ConvertToHorizontalAlignment(alignment)
                                                            };
                _spreadsheetData.Title = spreadSheetTitle;
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetColumnsHeaders(int columnCount, object[] dataMatrix) {
            // A null matrix is rejected before any state is changed.
            if (null == dataMatrix) {
                return StatusCode.NotOk;
            }
	    
            try {
                //*s4_if(dataMatrix != null)
                _spreadsheetData.SetColumnHeaders(columnCount, dataMatrix);
                //*e4_if

                //Problem when End PapersSpot sqert know version export sequence. 
                //Automatically, PapersSpot called the SetColumnAttributes with empty parameter.
                //It cause unnecessary "numberingformat" info in XLSX.
                //Why PapersSpot called with empty but sqert.dll know know version called with
                //not empty. So have to set empty string.
                _spreadsheetData.LeftHeader = "";
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetColumnAttributes(int columnIndex,
                                              double width,
                                              Alignment horizontalAlignment,
                                              string numberFormat) {
            try {
                //*s4_call(convert lexsheet format to sax format)
                string formatString = LexSheetConverter.ConvertLexSheetFormatString(numberFormat);
                //*e4_call

                //*s4_call(SetColumnAttributes method in LexSheetExporter)
                var columnInfo = new ColumnInfo {
                    ColumnNumber = columnIndex,
                    Width = width,
                    HorizontalAlignment = ConvertToHorizontalAlignment(horizontalAlignment),
                    NumberingFormat = formatString
                };
                _spreadsheetData.AddColumnAttributes(columnInfo);
                //*e4_call
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetData(object[,] dataMatrix, int rowsNumber, int columnsNumber) {
            // A null matrix is rejected before any row is written.
            if (null == dataMatrix) {
                return StatusCode.NotOk;
            }

            try {
                //*s4_loop(SetDataRow method in LexSheetExporter)
                for (int row = 0; row < rowsNumber; row++) {
                    // Copy one matrix row into one array element
                    var singleRowData = new object[columnsNumber];
                    for (int column = 0; column < columnsNumber; column++) {
                        // If rowsNumber or columnsNumber exceed the matrix bounds, an exception is
                        // thrown and NotOk is returned. Rows already passed on remain set.
                        singleRowData[column] = dataMatrix[row, column];
                    }

                    SetDataRow(row, columnsNumber, singleRowData);
                }
                //*e4_loop
            } catch {
                    return StatusCode.NotOk;
            }	    
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode FreezeRows(int firstRow) {
            try {
                //*s4_call(FreezeRows method in LexSheetExporter)
                _spreadsheetData.FreezeRow(firstRow);
                //*e4_call
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/> 
        /// </summary> 
        public StatusCode SortContent(int columnIndex, 
                                      bool sortAscending, 
                                      bool matchCase, 
                                      bool ignoreBlanks) {
            try {
                //*s4_call(SortContent method in LexSheetExporter)
                _spreadsheetData.SortContent(columnIndex, sortAscending, matchCase, ignoreBlanks);
                //*e4_call
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetDataRow(int rowNumber, int columnCount, object[] data) {
            if(null == data) {
                return StatusCode.NotOk;
            }
            
            try {
                // A negative row number writes nothing and still returns Ok.
                if (rowNumber >= 0) {
                    //*s4_loop(convert to value format optimal for parsing later)
                    for(int i = 0; i < columnCount; i++) {
                        // If columnCount exceeds data.Length, the index exception is caught and
                        // NotOk is returned. Any values converted before that point stay
                        // converted.
                        object value = data[i];

                        //If not yet in serializable format, try to do so
                        if(null != value && !value.GetType().IsSerializable) {
                            // The row is sent across the AppDomain boundary, so values of
                            // non-serializable types are turned into invariant-culture strings
                            // first. Nulls and serializable values pass unchanged. The caller's
                            // array is modified in place.
                            data[i] = Convert.ToString(value, CultureInfo.InvariantCulture);
                        }
                    }
                    //*e4_loop
                
                    //*s4_call(access lexsheetdata object to copy values)
                    _spreadsheetData.SetRow(rowNumber, columnCount, data);
                    //*e4_call
                }
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode ColumnRangeAdjustToContents(int startColumnIndex, 
                                                      int endColumnIndex) {
            try {
                //*s4_loop
                for(int i = startColumnIndex; i <= endColumnIndex; i++) {
                    _spreadsheetData.AdjustColumnToContents(i);
                }
                //*e4_loop
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }

        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetPageLeftHeader(string text) {
            try {
                _spreadsheetData.LeftHeader = text;
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetPageLeftFooter(string text) {
            try {
                _spreadsheetData.LeftFooter = text;
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetPageRightFooter(string text) {
            try {
                _spreadsheetData.RightFooter = text;
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetPagePagesWide(int pagesWide) {
            try {
                _spreadsheetData.PagesWide = pagesWide;
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SetPageOrientation(PageOrientation pageOrientation) {
            try {
                _spreadsheetData.PageOrientation = ConvertToPageOrientation(pageOrientation);
            } catch {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }


        /// <summary>
        /// An unknown value throws here, and SetPageOrientation turns that into NotOk. Unknown
        /// alignments, by contrast, fall back to left.
        /// </summary>
        static EnumPageOrientation ConvertToPageOrientation(PageOrientation pageOrientation) {
            switch (pageOrientation) {
                case PageOrientation.Default:
                    return EnumPageOrientation.Default;
                case PageOrientation.Landscape:
                    return EnumPageOrientation.Landscape;
                case PageOrientation.Portrait:
                    return EnumPageOrientation.Portrait;
                default:
                    throw new ArgumentOutOfRangeException("pageOrientation");
            }
        }

        /// <summary>
        /// Any value other than Center, Left or Right maps to HorizontalLeft instead of failing.
        /// </summary>
        static XLHorizontalAlignment ConvertToHorizontalAlignment(Alignment horizontalAlignment) {
            XLHorizontalAlignment xlHAlignment;
            switch(horizontalAlignment) {
                case(Alignment.Center):
                    xlHAlignment = XLHorizontalAlignment.Center;
                    break;
                case(Alignment.Left):
                    xlHAlignment = XLHorizontalAlignment.Left;
                    break;
                case(Alignment.Right):
                    xlHAlignment = XLHorizontalAlignment.Right;
                    break;
                default:
                    xlHAlignment = XLHorizontalAlignment.Left;
                    break;
            }
            return xlHAlignment;
        }

        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary> 
        public StatusCode SaveAsDialog(ref string filePath, 
                                       string chmHelpFile,
                                       string chmHelpPage,
                                       int chmHelpCommand, 
                                       int chmHelpData, 
                                       int chmHelpProductLine, 
                                       int chmHelpProductVariant,
                                       bool chmHelpIsDemo, 
                                       bool enableContextHelp) {

            // Within one command, the button text and its details are joined by '\n'. The commands
            // themselves are joined by '|'.
            string saveBtnTitle = Resources.Exporter_SaveAsDialog_SaveOption_ButtonText +
                titleDetailsButtonSeparator + Resources.Exporter_SaveAsDialog_SaveOption_Details;
            string temportaryTitle = Resources.Exporter_SaveAsDialog_EditOption_ButtonText +
                titleDetailsButtonSeparator + Resources.Exporter_SaveAsDialog_EditOption_Details;
            string saveJointlyTitle = Resources.Exporter_SaveAsDialog_SaveAndOpenOption_ButtonText +
                titleDetailsButtonSeparator + Resources.Exporter_SaveAsDialog_SaveAndOpenOption_Details;
            string cancelBtnTitle = Resources.Exporter_SaveAsDialog_CancelOption_ButtonText;

            string taskDiagCommandString =
                saveBtnTitle + taskDialogCommandSeparator + 
                temportaryTitle + taskDialogCommandSeparator +
                saveJointlyTitle + taskDialogCommandSeparator +
                cancelBtnTitle;
            int selectedTaskDialogCommand = Lannetra.Common.UI.TaskDialog.LxTaskDialog.ShowCommandBox(
                Resources.Exporter_SaveAsDialog_Title,
                Resources.Exporter_SaveAsDialog_Information,
                "",
                taskDiagCommandString,
                false);

            StatusCode statCode;
            // The indices follow the order of the four entries in taskDiagCommandString: 0 save, 1
            // temporary copy, 2 save and open, 3 cancel. Reordering the entries requires
            // reordering these cases.
            switch (selectedTaskDialogCommand) {
                case 0:
                    statCode = SaveAndOpenAfter(ref filePath,
                                                chmHelpFile,
                                                chmHelpPage,
                                                chmHelpCommand,
                                                chmHelpData,
                                                chmHelpProductLine,
                                                chmHelpProductVariant,
                                                chmHelpIsDemo,
                                                enableContextHelp,
                                                false);
                    break;
                case 1:
                    statCode = OpenInTemporaryMode();
                    break;
                case 2:
                    statCode = SaveAndOpenAfter(ref filePath,
                                                chmHelpFile,
                                                chmHelpPage,
                                                chmHelpCommand,
                                                chmHelpData,
                                                chmHelpProductLine,
                                                chmHelpProductVariant,
                                                chmHelpIsDemo,
                                                enableContextHelp,
                                                true);
                    break;
                case 3:
                    statCode = StatusCode.NotOk;
                    break;
                default:
                    statCode = StatusCode.NotOk;
                    break;
            }
            return statCode;
        }
        /// <summary>
        /// <see cref="ILexSheetExporter"/>
        /// </summary>
        public StatusCode Cleanup() {
            try {
                // The field is cleared first so that the lease timer stops using the proxy before
                // the domain goes away.
                _spreadsheetData = null;
                // _hostedAppDomain is kept after unloading, so a repeated Cleanup, for example
                // Cleanup followed by Dispose, throws inside the try and returns NotOk.
                if (null != _hostedAppDomain)
                    AppDomain.Unload(_hostedAppDomain);
            } catch (Exception) {
                return StatusCode.NotOk;
            }
            return StatusCode.Ok;
        }

        #region Private operational methods
        /// <summary>
        /// GetTempFileName creates an empty .tmp file. Only its name is needed, so that file is
        /// deleted and the export is written under the same name with the Excel extension.
        /// </summary>
        public StatusCode OpenInTemporaryMode() {
            //Generate non existing temporary file to get path name
            //and extension initialized
            string tempPathWithoutExtension = System.IO.Path.GetTempFileName();
            //Change file name extension to 'xlsx'
            string tempPathWithExtension = 
                System.IO.Path.ChangeExtension(tempPathWithoutExtension,
                    Resources.Exporter_ExcelFiles_Extension);
            //Delete original temp file in order to use changed name for saving
            System.IO.File.Delete(tempPathWithoutExtension);
            if (StatusCode.Ok != SaveAs(tempPathWithExtension))
                return StatusCode.NotOk;
            // Passing true sends the path undecorated, so the purger may delete the copy later.
            return StartAssociatedProgramForFile(tempPathWithExtension, true);
        }

        StatusCode StartAssociatedProgramForFile(string filePathWithExtension,
            bool TemporaryFile) {
            // A purge process that is already running is reused rather than a second one being
            // started. The first process whose name contains "filepurge", compared in lower case,
            // is taken.
            if (null == _currentProcess) {
                //first check if filepurge.app runs already
                var processes = System.Diagnostics.Process.GetProcesses();
                foreach (var process in processes) {
                    //the name of the filepurgeApp is "Lannetra.Components.FilePurgeApp"
                    if (process.ProcessName.ToLower(System.Globalization.CultureInfo.CurrentCulture).Contains("filepurge")) {
                        // The found process is tracked like one started here. Its exit is not
                        // observed, because no Exited handler is attached.
                        _currentProcess = process;
                        break;
                    }
                }
                // If no purger can be found or started, the else branch below opens the file
                // through the shell instead.
                if (null == _currentProcess) {
                    TryStartFilePurger();
                }
            }

            // The pipe is used only when the tracked process was started or found as the purger.
            // After a direct shell start, _withoutTempFile is true, so later files are also opened
            // directly and nothing is queued for deletion.
            if (null != _currentProcess && !_withoutTempFile) {

                _communicationChannel = new PipeClient();

                //In case the first time the behavior of this function was not related to
                //a temporarily file path, we cannot rely on what we send just being the
                //path of the temporary file which needs to be killed after opening.
                //We must denote that this is a permanent copy and so decorate
                //accordingly.
                if(false == TemporaryFile) {
                    filePathWithExtension += SpecialDecoratorForNotTempFiles;
                }
                _communicationChannel.Send(filePathWithExtension, 
                    Resources.Exporter_FilePurger_ChannelName, 
                    communicationTimeOut);
                return StatusCode.Ok;
            } else {
                TryStartExcelDirectly(filePathWithExtension);
                // Ok means only that a Process object is still held after the start attempt.
                if (null == _currentProcess) {
                    return StatusCode.NotOk;
                } else {
                    return StatusCode.Ok;
                }
            }
        }

        void TryStartExcelDirectly(string FileName) {
            _currentProcess = new Process {};
            try {
                // !!! The process is used to open the (temporary) file 
                // !!! and then is terminating itself. So just monitoring
                // !!! it would lead to wrong behavior.
                _currentProcess.StartInfo.UseShellExecute = true;
                _currentProcess.StartInfo.FileName = FileName;
                _currentProcess.Exited += process_Exited;
                _currentProcess.EnableRaisingEvents = true;

                _currentProcess.Start();
                // The flag changes only after Start returns. If Start throws, the previous mode
                // stays in place.
                _withoutTempFile = true;
            } catch (InvalidOperationException) {
                _currentProcess = null;
            } catch (System.ComponentModel.Win32Exception) {
                _currentProcess = null;
            }
        }

        void TryStartFilePurger() {
            _currentProcess = new Process {};
            try {
                _currentProcess.StartInfo.UseShellExecute = false;
                _currentProcess.StartInfo.FileName = "Lannetra.Components.FilePurgeApp.exe";
                _currentProcess.EnableRaisingEvents = true;
                _currentProcess.Exited += process_Exited;
                _currentProcess.StartInfo.CreateNoWindow = true;

                _currentProcess.Start();
                // Setting this back to false switches later opens to the pipe path again.
                _withoutTempFile = false;
            } catch (InvalidOperationException) {
                _currentProcess = null;
            } catch (System.ComponentModel.Win32Exception) {
                _currentProcess = null;
            }
        }

        void process_Exited(object sender, System.EventArgs e) {
            var senderprocess = (System.Diagnostics.Process)sender;
            // Only the currently tracked process resets the state. An earlier process that was
            // replaced must not clear the newer one when it exits.
            if (_currentProcess == senderprocess) {
                _communicationChannel = null;
                // The handler is attached only to processes started by this class, so it only
                // disposes those.
                _currentProcess.Dispose();
                _currentProcess = null;
            }
        }

        StatusCode SaveAndOpenAfter(ref string filePath,
                                   string chmHelpFile,
                                   string chmHelpPage,
                                   int chmHelpCommand,
                                   int chmHelpData,
                                   int chmHelpProductLine,
                                   int chmHelpProductVariant,
                                   bool chmHelpIsDemo,
                                   bool enableContextHelp,
                                   bool bStartExcelAfterSave) {
            using (var dialog = new SaveAsDialog(filePath,
                                                chmHelpFile,
                                                chmHelpPage,
                                                chmHelpCommand,
                                                chmHelpData,
                                                chmHelpProductLine,
                                                chmHelpProductVariant,
                                                chmHelpIsDemo,
                                                enableContextHelp)) {

                // While the modal save dialog is open, no call reaches the remote LexSheetData, so
                // its lease could run out. This timer renews it every 60 s until the using block
                // disposes the timer.
                using (var aTimer = new System.Timers.Timer()) {
                    aTimer.Elapsed += OnRenewSpredsheetdataLease;
                    // The interval is 60000 ms, which is 60 s, against a 5-minute renewal.
                    aTimer.Interval = 60000; // 60 Sekunden = 60000 ms
                    aTimer.Enabled = true;

                    // Cancelling returns Cancel. Leaving the using blocks disposes the timer and
                    // the dialog.
                    if (DialogResult.OK != dialog.ShowDialog()) {
                        return StatusCode.Cancel;
                    }

                    StatusCode statCode = SaveAs(dialog.FilePath);
                    if(StatusCode.Ok == statCode && bStartExcelAfterSave) {
                        // The caller's filePath is updated only on the save-and-open path. After a
                        // plain save, the ref argument keeps its old value.
                        filePath = dialog.FilePath;
                        // Passing false marks the saved file as permanent for the purger.
                        statCode = StartAssociatedProgramForFile(filePath, false);
                    }
                    return statCode;
                }
            }
        }

        void OnRenewSpredsheetdataLease(object source, ElapsedEventArgs e) {
            // The timer fires on a thread-pool thread. Cleanup sets the field to null before
            // unloading the domain, so a late tick returns here instead of touching a dead proxy.
            if (null == _spreadsheetData)
                return;

            var lease = (ILease)RemotingServices.GetLifetimeService(_spreadsheetData);
            // Only an active lease is renewed. Each renewal asks for 5 minutes, which stays well
            // ahead of the 60-second timer interval.
            if (lease.CurrentState == LeaseState.Active) {
                lease.Renew(TimeSpan.FromMinutes(5.0));
            }
        }

        #endregion Private operational methods
    }
}
