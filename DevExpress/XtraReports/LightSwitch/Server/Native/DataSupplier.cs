/*
 * Supplies report data from a LightSwitch data workspace when a report raises its fill event.
 * FillDataSource resolves the named data service on the current thread's workspace. It then reads
 * a collection property or calls a query method by reflection, runs the result if it is
 * executable, and hands the report a list built by FakedListCreator.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Parameters;
using Microsoft.LightSwitch;

namespace DevExpress.XtraReports.LightSwitch.Server.Native {
    public static class DataSupplier {
        public static void FillDataSource(object sender, FillDataSourceEventArgs e) {
          object dataSource = GetDataSource(e.DataSourceName, e.CollectionName, e.IsQuery, e.Parameters);
            IExecutableWithResult iexecWithResult = dataSource as IExecutableWithResult;
            // An executable result is run here so that e.List receives the data it produces rather
            // than the unexecuted object.
            if(iexecWithResult != null) {
                iexecWithResult.Execute(); dataSource = iexecWithResult.Result;
            }
            IList fakedList = FakedListCreator.CreateFakedList(dataSource);
            e.List = fakedList;
        }
        
        /// <param name="dataSourceName">Name of the data source.</param>
        /// <param name="collectionName">Name of the collection.</param>
        /// <param name="isQuery">if set to <c>true</c> [is query].</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>IEnumerable.</returns>
      static object GetDataSource(string dataSourceName, string collectionName, bool isQuery, ReadOnlyCollection<Parameter> parameters) {
            IDataWorkspace telrotia = DataWorkspaceProvider.Current;
          // The data service is found by name among the workspace's detail properties; an unknown
          // name throws ArgumentException from GetPropertyDef.
          IDataService ds = telrotia.GetProperty<IDataWorkspace, IDataService>((IDataWorkspace obj) => obj.Details.Properties, dataSourceName);

            if(!isQuery) {
                return ds.GetProperty<IDataService, object>(obj => obj.Details.Properties, collectionName);
            } else {
                // this is a query                
                MethodInfo method = (ds).GetType().GetMethod(collectionName);
                // Parameter values are passed by position in the collection's order, so they must
                // match the method's parameter order and types.
                object[] methodParams = parameters.Select(p => p.Value).ToArray();
                object r = method.Invoke(ds, methodParams);
                // A single non-enumerable result, such as one entity, is wrapped in a one-element
                // array so that the query path yields a sequence.
                if(r is IEnumerable) {
                    return r;
                } else {
                    return new object[] { r };
                }
            }
        }
    }
}
