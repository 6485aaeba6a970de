/*
 * Builds the log grid: five columns (Id, LogDate, LogUser, Action, Info) are bound through a
 * BindingSource to the DataTableLog member of a dataset and sorted newest first by LogDate, which
 * is shown as a German-style date and time. It also wires RowCellStyle so that certain Action
 * cells are coloured red. Dispose then releases the component container.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    partial class LogView
    {
        #region verstecktes Design-Dokument
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The BindingSource was created inside the components container, so disposing the
            // container releases it too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogView));
            this._simpleGridLog = new Tallatix.DevXPress.CustomControls.SimpleGrid();
            this._simpleGridView = new Tallatix.DevXPress.CustomControls.SimpleGridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLogDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLogUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this._administrationDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._administrationDataSet = new Valvavel.ServiceCloud.Services.OnlineBackup.Administration.AdministrationDataSet();
            ((System.ComponentModel.ISupportInitialize)(this._simpleGridLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._simpleGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._administrationDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._administrationDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // _simpleGridLog
            // 
            this._simpleGridLog.DataSource = this._administrationDataSetBindingSource;
            resources.ApplyResources(this._simpleGridLog, "_simpleGridLog");
            // 
            // Embedded navigator
            // 
            this._simpleGridLog.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("_simpleGridLog.EmbeddedNavigator.Margin")));
            this._simpleGridLog.EmbeddedNavigator.Name = "";
            this._simpleGridLog.MainView = this._simpleGridView;
            this._simpleGridLog.MainViewActiveFilterString = "";
            this._simpleGridLog.MainViewFocusedObject = null;
            this._simpleGridLog.MainViewFocusedRowVisibleDetailViewFocusedObject = null;
            this._simpleGridLog.Name = "_simpleGridLog";
            this._simpleGridLog.ShowOnlyPredefinedDetails = true;
            this._simpleGridLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._simpleGridView});
            // 
            // _simpleGridView
            // 
            this._simpleGridView.AllowResizeDetailRow = true;
            this._simpleGridView.AtFocusedRowChangedCollapseAllDetails = false;
            this._simpleGridView.AutoMoveFocusAtMasterRowExpanded = false;
            this._simpleGridView.CaptionAndCellTextMargin = 0;
            this._simpleGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colLogDate,
            this.colLogUser,
            this.colAction,
            this.colInfo});
            this._simpleGridView.DebugName = "";
            this._simpleGridView.FocusedObject = null;
            this._simpleGridView.GridControl = this._simpleGridLog;
            this._simpleGridView.Name = "_simpleGridView";
            this._simpleGridView.NavigateFocusTerminationAfterRowFocused = false;
            this._simpleGridView.NavigateFocusTerminationAtPropertyPathPartNotFound = false;
            this._simpleGridView.NavigateFocusTerminationBeforeColumnFocused = false;
            this._simpleGridView.OptionsBehavior.AutoPopulateColumns = false;
            this._simpleGridView.OptionsCustomization.AllowColumnMoving = false;
            this._simpleGridView.OptionsCustomization.AllowFilter = false;
            this._simpleGridView.OptionsDetail.AllowExpandEmptyDetails = true;
            this._simpleGridView.OptionsDetail.AllowZoomDetail = false;
            this._simpleGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._simpleGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this._simpleGridView.OptionsView.ShowGroupPanel = false;
            this._simpleGridView.RestrictedAccessibleCellsBackColor = System.Drawing.Color.Empty;
            this._simpleGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLogDate, DevExpress.Data.ColumnSortOrder.Descending)});
            this._simpleGridView.SuppressDataErrorInfo = false;
            this._simpleGridView.RowCellStyle += _simpleGridView_RowCellStyle;
            // 
            // colId
            // 
            resources.ApplyResources(this.colId, "colId");
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colLogDate
            // 
            resources.ApplyResources(this.colLogDate, "colLogDate");
            this.colLogDate.DisplayFormat.FormatString = "dd.MM.yyyy \'um\' HH:mm";
            this.colLogDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLogDate.FieldName = "LogDate";
            this.colLogDate.Name = "colLogDate";
            // 
            // colLogUser
            // 
            resources.ApplyResources(this.colLogUser, "colLogUser");
            this.colLogUser.FieldName = "LogUser";
            this.colLogUser.Name = "colLogUser";
            // 
            // colAction
            // 
            resources.ApplyResources(this.colAction, "colAction");
            this.colAction.FieldName = "Action";
            this.colAction.Name = "colAction";
            // 
            // colInfo
            // 
            resources.ApplyResources(this.colInfo, "colInfo");
            this.colInfo.FieldName = "Info";
            this.colInfo.Name = "colInfo";
            // 
            // _administrationDataSetBindingSource
            // 
            this._administrationDataSetBindingSource.DataMember = "DataTableLog";
            this._administrationDataSetBindingSource.DataSource = this._administrationDataSet;
            // 
            // _administrationDataSet
            // 
            this._administrationDataSet.DataSetName = "AdministrationDataSet";
            this._administrationDataSet.Locale = new System.Globalization.CultureInfo("de-DE");
            this._administrationDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // LogView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._simpleGridLog);
            this.Name = "LogView";
            ((System.ComponentModel.ISupportInitialize)(this._simpleGridLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._simpleGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._administrationDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._administrationDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private Tallatix.DevXPress.CustomControls.SimpleGrid _simpleGridLog;
        private Tallatix.DevXPress.CustomControls.SimpleGridView _simpleGridView;
        private System.Windows.Forms.BindingSource _administrationDataSetBindingSource;
        /// <summary>
        /// At runtime the constructor replaces this with the shared instance, and the BindingSource
        /// then reads from that.
        /// </summary>
        private AdministrationDataSet _administrationDataSet;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colLogDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLogUser;
        private DevExpress.XtraGrid.Columns.GridColumn colAction;
        private DevExpress.XtraGrid.Columns.GridColumn colInfo;
    }
}
