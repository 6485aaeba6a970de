using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.Services {
    /// <summary>
    /// The data sources of the reports open in the designer, each under an id the client's field list uses, and
    /// their members' properties.
    /// </summary>
    public class DataSourceFieldListService : IDataSourceFieldListService {
        readonly ConcurrentDictionary<DataSourceId, Tuple<XtraReport, object>> dataSources = new ConcurrentDictionary<DataSourceId, Tuple<XtraReport, object>>();

        public void RegisterDataSources(XtraReport report) {
            if(report.DataSource != null && GetDataSourceId(report.DataSource) == null)
                dataSources[new DataSourceId(Guid.NewGuid().ToString())] = Tuple.Create(report, report.DataSource);
        }

        public object GetDataSource(DataSourceId dataSourceId) {
            Tuple<XtraReport, object> entry;
            return dataSources.TryGetValue(dataSourceId, out entry) ? entry.Item2 : null;
        }

        public DataSourceId GetDataSourceId(object dataSource) {
            return dataSources.Where(p => p.Value.Item2 == dataSource).Select(p => p.Key).FirstOrDefault();
        }

        public DataSourceInformation[] GetDataSources(XtraReport report) {
            return dataSources.Where(p => p.Value.Item1 == report)
                .Select(p => new DataSourceInformation { DataSourceId = p.Key, DisplayName = GetDataSourceDisplayName(p.Key, null) }).ToArray();
        }

        public PropertyDescriptorProxy[] GetItemProperties(DataSourceId dataSourceId, string dataMember) {
            PropertyDescriptor[] properties = null;
            using(var provider = new DataSortedPropertiesProvider(new DataContext(), null))
                provider.GetItemProperties(GetDataSource(dataSourceId), dataMember, (s, e) => properties = e.Properties);
            return properties.Select(PropertyDescriptorProxy.CreateFrom).ToArray();
        }

        public PropertyDescriptorProxy[] GetListItemProperties(DataSourceId dataSourceId, string dataMember) {
            PropertyDescriptor[] properties = null;
            using(var provider = new DataSortedPropertiesProvider(new DataContext(), null))
                provider.GetListItemProperties(GetDataSource(dataSourceId), dataMember, (s, e) => properties = e.Properties);
            return properties.Select(PropertyDescriptorProxy.CreateFrom).ToArray();
        }

        public string GetDataSourceDisplayName(DataSourceId dataSourceId, string dataMember) {
            object dataSource = GetDataSource(dataSourceId);
            IComponent component = dataSource as IComponent;
            string name = component != null && component.Site != null ? component.Site.Name : dataSource.GetType().Name;
            return string.IsNullOrEmpty(dataMember) ? name : name + "." + dataMember;
        }

        public void ClearByReport(XtraReport report) {
            Tuple<XtraReport, object> removed;
            foreach(DataSourceId id in dataSources.Where(p => p.Value.Item1 == report).Select(p => p.Key).ToList())
                dataSources.TryRemove(id, out removed);
        }
    }
}
