/*
 * Exports the data behind a grid to a spreadsheet file, running the writer in a newly created
 * application domain that is unloaded after a successful write. The caller's provider is wrapped
 * in a CachedGridDataProvider, which stays in this domain and is reached by reference, so the
 * writer pulls rows back across in blocks of twenty. A file-in-use IOException is reported with a
 * message box and recorded in a flag; other failures are wrapped and rethrown. The dialog overload
 * asks for a path, calls the plain export, and opens the result only when that flag shows success.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Policy;
using System.Windows.Forms;
using Lannetra.Components.OfficeExport.Excel;
using Lannetra.Components.OfficeExport.SAXExcel.Grid;
using System.Reflection;
using AppDomain = System.AppDomain;

namespace Lannetra.Components.OfficeExport
{
    public class GridExporter
    {
        public GridExporter(IGridDataProvider dataProvider)
        {
            DataProvider = dataProvider;
        }

        public IGridDataProvider DataProvider { get; private set; }

        /// <summary>
        /// Set by the path-only Export and read right after it by the dialog overload; it is reset
        /// at the start of every export, so it reflects only the most recent call on this instance.
        /// </summary>
        private bool exportFailed;

        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.GC.Collect")]
        public void Export(string filePath)
        {
            exportFailed = false;
            var cursorBackup = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // A negative row count returns without exporting, whereas zero columns is an error;
            // zero rows with columns goes on to export.
            if (DataProvider.RowCount < 0)
            {
                return;
            }

            if (DataProvider.ColumnCount == 0)
            {
                throw new InvalidOperationException("No columns to export");
            }

            try
            {
                // The new domain shares this domain's base directory so the writer's assembly
                // resolves there, and its evidence places it in the MyComputer zone.
                var appDomainSetup = new AppDomainSetup
                {
                    ApplicationBase = AppDomain.CurrentDomain.BaseDirectory
                };

                var evidence = new Evidence();
                evidence.AddAssembly(new ApplicationDirectory(Assembly.GetExecutingAssembly().FullName));
                evidence.AddHost(new Zone(System.Security.SecurityZone.MyComputer));
                var newDomain = AppDomain.CreateDomain("Demo", evidence, appDomainSetup);

                // The type name string must stay in step with XLGridExporter's full name; Unwrap
                // turns the returned handle into a proxy for the object living in the new domain.
                var worksheetCreator = (XLGridExporter)newDomain.CreateInstance(typeof(XLGridExporter).Assembly.FullName, "Lannetra.Components.OfficeExport.SAXExcel.Grid.XLGridExporter").Unwrap();
                // Because the wrapper is a MarshalByRefObject, the writer in the other domain
                // calls back into this one for every block of rows.
                var wrapper = new CachedGridDataProvider(DataProvider);
                worksheetCreator.WriteSaxDocument(wrapper, filePath);
                AppDomain.Unload(newDomain);
            }
            catch (IOException)
            {
                // An IOException, typically because the target file is open in another program, is
                // shown to the user and not rethrown; the failure is recorded so that the dialog
                // overload does not open the file or report success.
                exportFailed = true;
                MessageBox.Show(Resource.FileInUseCaption, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Fail to save the open xml document.", ex);
            }
            finally
            {
                // Forces collection and finalization after every attempt, success or failure,
                // before restoring the cursor saved at the start.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Cursor.Current = cursorBackup;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#")]
        public bool Export(
            ref string filePath,
            string chmHelpFile,
            string chmHelpPage,
            int chmHelpCommand,
            int chmHelpData,
            int chmHelpProductLine,
            int chmHelpProductVariant,
            bool chmHelpIsDemo,
            bool enableContextHelp)
        {
            // Returns false both when the dialog is cancelled and when the export hit a
            // file-in-use error; other export errors propagate out of this method.
            using (var saveAsDialog = new SaveAsDialog(filePath, chmHelpFile, chmHelpPage, chmHelpCommand, chmHelpData, chmHelpProductLine, chmHelpProductVariant, chmHelpIsDemo, enableContextHelp))
            {
                if (saveAsDialog.ShowDialog() == DialogResult.OK)
                {
                    Export(saveAsDialog.FilePath);
                    if (exportFailed)
                    {
                        return false;
                    }

                    // filePath is updated through ref only after a successful export, so on cancel
                    // or failure the caller keeps its original path; the file is then opened with
                    // Shell.Open's default of requiring an Office application.
                    filePath = saveAsDialog.FilePath;
                    Shell.Open(filePath);
                    return true;
                }
            }

            return false;
        }
    }
}
