// Own code: the "Online-Datensicherungen" page of the administration control: the backups on the server from
// the administration data set, in the grid style of the log page; its context menu downloads (the control's download
// of the selected backup) or deletes the selected backup.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Galralia.Tallatix;
using Tallatix.DevXPress.CustomControls;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Properties;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Services;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    public class BackupsView : UserControl, IBackupsView
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly SimpleGrid _simpleGridBackups = new SimpleGrid();
        private readonly SimpleGridView _simpleGridView = new SimpleGridView();
        private readonly BindingSource _bindingSource = new BindingSource();

        public BackupsView()
        {
            _simpleGridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Id", Caption = "Id", Visible = false },
                new GridColumn { FieldName = "BackupDate", Caption = Resources.TemplateTextDate },
                new GridColumn { FieldName = "Company", Caption = Resources.TemplateTextCompany },
                new GridColumn { FieldName = "BackupUser", Caption = Resources.TemplateTextUser },
                new GridColumn { FieldName = "Size", Caption = Resources.TemplateTextSize },
                new GridColumn { FieldName = "Version", Caption = Resources.TemplateTextVer }
            });
            _simpleGridView.CustomColumnDisplayText += SimpleGridViewCustomColumnDisplayText;
            _simpleGridBackups.Dock = DockStyle.Fill;
            _simpleGridBackups.MainView = _simpleGridView;
            _simpleGridBackups.ContextMenuStrip = new ContextMenuStrip();
            _simpleGridBackups.ContextMenuStrip.Items.Add(Resources.DownloadFileInProcessCaption, null, (sender, e) =>
            {
                if (DownloadBackupRequested != null)
                {
                    DownloadBackupRequested(this, EventArgs.Empty);
                }
            });
            _simpleGridBackups.ContextMenuStrip.Items.Add(Resources.DeleteSelFileTitleString, null, DeleteMenuItemClick);
            Controls.Add(_simpleGridBackups);

            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                AdministrationUIService.ConfigureGridProperties(_simpleGridBackups, _simpleGridView);
                _bindingSource.DataSource = LazySingleton<AdministrationDataSet>.Instance;
                _bindingSource.DataMember = "DataTableBackups";
                _bindingSource.Sort = "BackupDate DESC";
                _simpleGridBackups.DataSource = _bindingSource;
            }
        }

        public event EventHandler<BackupOperationEventArgs> DeleteBackupCompleted;

        public event EventHandler DownloadBackupRequested;

        public string GetSelectedBackupName()
        {
            BackupFileInfo fileInfo = LazySingleton<OnlineBackupAdmDataController>.Instance.GetBackupFileInfoByIndex(GetSelectedBackupIndex());
            return fileInfo == null ? null : fileInfo.FileName;
        }

        public int GetSelectedBackupIndex()
        {
            try
            {
                if (_simpleGridView.GetSelectedRows().Length > 0)
                {
                    return Convert.ToInt32(_simpleGridView.GetFocusedRowCellValue("Id"), CultureInfo.CurrentCulture);
                }
            }
            catch (InvalidCastException exception)
            {
                Logger.Error(exception.Message);
            }

            return -1;
        }

        private void DeleteMenuItemClick(object sender, EventArgs e)
        {
            BackupFileInfo fileInfo = LazySingleton<OnlineBackupAdmDataController>.Instance.GetBackupFileInfoByIndex(GetSelectedBackupIndex());
            if (fileInfo == null)
            {
                MessageBox.Show(Resources.DeleteSelFileString, Resources.DeleteSelFileTitleString, MessageBoxButtons.OK);
                return;
            }

            OperationStatus operationStatus = LazySingleton<OnlineBackupAdmDataController>.Instance.DeleteBackupFileOnServer(fileInfo);
            if (operationStatus.ErrorStatus == ErrorStatus.STR_OK && DeleteBackupCompleted != null)
            {
                DeleteBackupCompleted(this, new BackupOperationEventArgs(fileInfo, operationStatus));
            }
        }

        private void SimpleGridViewCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value == null || e.Value is DBNull)
            {
                return;
            }

            switch (e.Column.FieldName)
            {
                case "BackupDate":
                    e.DisplayText = AdministrationUIService.GetSmartDateTimeText((DateTime)e.Value);
                    break;
                case "Size":
                    e.DisplayText = AdministrationUIService.GetSmartSizeText((long)e.Value);
                    break;
                case "Version":
                    e.DisplayText = AdministrationUIService.GetSmartDbVersion((long)e.Value);
                    break;
            }
        }
    }
}
