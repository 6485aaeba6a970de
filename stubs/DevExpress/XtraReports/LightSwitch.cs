// Stand-in for the DevExpress LightSwitch report data source (DevExpress.XtraReports.LightSwitch): a report's data source
// that names a LightSwitch collection or query with its parameters, and asks the server extension to fill it.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.LightSwitch
{
    public class FillDataSourceEventArgs : EventArgs
    {
        public FillDataSourceEventArgs(string dataSourceName, string collectionName, bool isQuery, ReadOnlyCollection<Parameter> parameters)
        { DataSourceName = dataSourceName; CollectionName = collectionName; IsQuery = isQuery; Parameters = parameters; }
        public string DataSourceName { get; private set; }
        public string CollectionName { get; private set; }
        public bool IsQuery { get; private set; }
        public ReadOnlyCollection<Parameter> Parameters { get; private set; }
        public IList List { get; set; }
    }

    public class LightSwitchDataSource : Component, IListSource
    {
        public static event EventHandler<FillDataSourceEventArgs> FillDataSource;
        public LightSwitchDataSource() { QueryParameters = new ParameterCollection(); }
        public string DataSourceName { get; set; }
        public string CollectionName { get; set; }
        public bool IsQuery { get; set; }
        public ParameterCollection QueryParameters { get; private set; }
        public bool ContainsListCollection { get { return false; } }
        public IList GetList()
        {
            FillDataSourceEventArgs e = new FillDataSourceEventArgs(DataSourceName, CollectionName, IsQuery, QueryParameters.AsReadOnly());
            if(FillDataSource != null) FillDataSource(this, e);
            return e.List;
        }
    }
}
