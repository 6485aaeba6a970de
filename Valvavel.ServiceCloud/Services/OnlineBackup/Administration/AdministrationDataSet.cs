// Own code: the data set that the administration views show (backups on the server, log of events), filled by
// OnlineBackupAdmDataController; written from the views' columns and filters.
using System;
using System.ComponentModel;
using System.Data;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    /// <summary>
    /// Backups and log of the online backup. Id is the row's position in the controller's list.
    /// </summary>
    [DesignerCategory("code")]
    public class AdministrationDataSet : DataSet
    {
        public AdministrationDataSet()
        {
            DataSetName = "AdministrationDataSet";

            DataTable backups = Tables.Add("DataTableBackups");
            backups.Columns.Add("Id", typeof(int));
            backups.Columns.Add("FileName", typeof(string));
            backups.Columns.Add("Company", typeof(string));
            backups.Columns.Add("BackupUser", typeof(string));
            backups.Columns.Add("BackupDate", typeof(DateTime));
            backups.Columns.Add("Size", typeof(long));
            backups.Columns.Add("Version", typeof(long));
            backups.Columns.Add("SavedMode", typeof(long));

            DataTable log = Tables.Add("DataTableLog");
            log.Columns.Add("Id", typeof(int));
            log.Columns.Add("LogDate", typeof(DateTime));
            log.Columns.Add("LogUser", typeof(string));
            log.Columns.Add("Action", typeof(string));
            log.Columns.Add("Info", typeof(string));
            log.Columns.Add("ActionCode", typeof(int));
        }

        public DataTable DataTableBackups
        {
            get { return Tables["DataTableBackups"]; }
        }

        public DataTable DataTableLog
        {
            get { return Tables["DataTableLog"]; }
        }
    }
}
