using System;
using System.Data;

namespace LogViewer
{
    /// <summary>
    /// Typed data set of the log viewer: one table of log items, filled by the parsers.
    /// </summary>
    [Serializable]
    public class DataSetLogViewer : DataSet
    {
        private readonly LogItemsDataTable _tableLogItems;

        public DataSetLogViewer()
        {
            DataSetName = "DataSetLogViewer";
            _tableLogItems = new LogItemsDataTable();
            Tables.Add(_tableLogItems);
        }

        public LogItemsDataTable LogItems
        {
            get { return _tableLogItems; }
        }

        public class LogItemsDataTable : DataTable
        {
            public LogItemsDataTable()
                : base("LogItems")
            {
                Columns.Add("ColProdukt", typeof(string));
                Columns.Add("ColCompanyId", typeof(string));
                Columns.Add("ColCompanyName", typeof(string));
                Columns.Add("ColArea", typeof(string));
                Columns.Add("ColDate", typeof(DateTime));
                Columns.Add("ColLevel", typeof(string));
                Columns.Add("ColDescription", typeof(string));
            }

            public LogItemsRow this[int index]
            {
                get { return (LogItemsRow)Rows[index]; }
            }

            public LogItemsRow NewLogItemsRow()
            {
                return (LogItemsRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LogItemsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LogItemsRow);
            }
        }

        public class LogItemsRow : DataRow
        {
            internal LogItemsRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string ColProdukt { get { return (string)this["ColProdukt"]; } set { this["ColProdukt"] = value; } }
            public string ColCompanyId { get { return (string)this["ColCompanyId"]; } set { this["ColCompanyId"] = value; } }
            public string ColCompanyName { get { return (string)this["ColCompanyName"]; } set { this["ColCompanyName"] = value; } }
            public string ColArea { get { return (string)this["ColArea"]; } set { this["ColArea"] = value; } }
            public DateTime ColDate { get { return (DateTime)this["ColDate"]; } set { this["ColDate"] = value; } }
            public string ColLevel { get { return (string)this["ColLevel"]; } set { this["ColLevel"] = value; } }
            public string ColDescription { get { return (string)this["ColDescription"]; } set { this["ColDescription"] = value; } }
        }
    }
}
