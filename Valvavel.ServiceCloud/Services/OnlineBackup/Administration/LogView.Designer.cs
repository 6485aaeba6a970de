using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Properties;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Services;
using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    public partial class LogView : UserControl, ILogView
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
       
      
      
       public LogView()
        {
            InitializeComponent();

            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                AdministrationUIService.ConfigureGridProperties(_simpleGridLog, _simpleGridView);
                CusomizeAppearance();

                _administrationDataSet = null;
                _administrationDataSet = LazySingleton<AdministrationDataSet>.Instance;
                _administrationDataSetBindingSource.DataSource = _administrationDataSet;
                _administrationDataSetBindingSource.DataMember = "DataTableLog";
            }
        }

        public int GetSelectedEventIndex()
        {
            try
            {
                if (_simpleGridView.GetSelectedRows().Length > 0)
                {
                    return
                        Convert.ToInt32(_simpleGridView.GetFocusedRowCellValue("Id"), CultureInfo.CurrentCulture);
                }
            }
            catch (ArgumentException ae)
            {
                Logger.Error(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                Logger.Error(fe.Message);
                return -1;
            }

            return -1;
        }

        private void CusomizeAppearance()
        {
            // Set width of fix columns to fit text of columnheader
            AdministrationUIService.SetColumnWidth(_simpleGridView, "LogDate", Resources.TemplateTextDate);
            _simpleGridView.Columns["LogDate"]
                .OptionsColumn.FixedWidth = true;
            _simpleGridView.Columns["LogDate"]
                .OptionsColumn.AllowSize = false;

            AdministrationUIService.SetColumnWidth(_simpleGridView, "LogUser", Resources.TemplateTextUser);
            _simpleGridView.Columns["LogUser"]
                .OptionsColumn.FixedWidth = true;
            _simpleGridView.Columns["LogUser"]
                .OptionsColumn.AllowSize = false;

            AdministrationUIService.SetColumnWidth(_simpleGridView, "Action", Resources.TemplateTextAction);
            _simpleGridView.Columns["Action"]
                .OptionsColumn.FixedWidth = true;
            _simpleGridView.Columns["Action"]
                .OptionsColumn.AllowSize = false;

            AdministrationUIService.SetColumnWidth(_simpleGridView, "Info", Resources.TemplateTextDetails);
            _simpleGridView.Columns["Info"]
                .OptionsColumn.FixedWidth = false;
        }

        private void _simpleGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle != _simpleGridView.FocusedRowHandle && e.Column.FieldName == "Action")
            {
                object actionCodeValue = _simpleGridView.GetRowCellValue(e.RowHandle, "ActionCode");
                if (actionCodeValue != null && !(actionCodeValue is DBNull)
                    && Enum.IsDefined(typeof(EnumLogActionCode), actionCodeValue))
                {
                    EnumLogActionCode actionCode = (EnumLogActionCode)actionCodeValue;
                    if (actionCode == EnumLogActionCode.NoSpaceOnServer
                        || actionCode == EnumLogActionCode.FileDownloadAborted
                        || actionCode == EnumLogActionCode.FileUploadAborted)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
            }
        }
    }
}
