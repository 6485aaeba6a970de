/*
 * Collects report parameters that belong to LightSwitch query data sources, extending the nested
 * collector's walk over report controls. For each data container it yields its data source's query
 * parameters once, tracking visited sources in a list that is cleared when collection ends. For a
 * report it also passes each formatting rule and calculated field through the same check. Only
 * LightSwitchDataSource objects yield parameters, each with a path joining the owner and parameter
 * names.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.LightSwitch.Server.Native {
    public class LightSwitchParameterCollector : NestedParameterCollector  {
        
        protected override IEnumerable<ParameterPath> ProcessCurrentXRControl(XRControl control, string path) {
            if (control is IDataContainer) {
                IDataContainer container = (IDataContainer)control;
                var dataSource = container.DataSource;
                // A source shared by two containers yields its parameters only under the first
                // container's path. The source is marked as visited only after all of its
                // parameters are yielded, so a caller that stops enumerating early leaves it
                // unmarked.
                if (!viewedDataSources.Contains(dataSource)) {
                    foreach (ParameterPath parameterPath in GetDataSourceParameters(dataSource, ConcatPath(path, control.Name)))
                        yield return parameterPath;
                    viewedDataSources.Add(dataSource);
                }
            }
            if (control is XtraReport) {
                foreach (FormattingRule formattingRule in ((XtraReport)control).FormattingRules)
                    foreach (ParameterPath parameterPath in GetDataSourceParameters(formattingRule, ConcatPath(path, control.Name, formattingRule.Name)))
                        yield return parameterPath;

                foreach (CalculatedField calculatedField in ((XtraReport)control).CalculatedFields)
                    foreach (ParameterPath parameterPath in GetDataSourceParameters(calculatedField, ConcatPath(path, control.Name, calculatedField.Name)))
                        yield return parameterPath;
            }
        }

        /// <summary>
        /// Clearing the list resets the duplicate check for the next pass; without it, sources seen
        /// in an earlier pass would be skipped.
        /// </summary>
        protected override void OnParametersCollected() {
            viewedDataSources.Clear();
        }
        
        static IEnumerable<ParameterPath> GetDataSourceParameters(object dataSource, string path) {
            if (dataSource is LightSwitchDataSource) {
                LightSwitchDataSource queryDataSource = (LightSwitchDataSource)dataSource;
                foreach (Parameters.Parameter parameter in queryDataSource.QueryParameters)
                    yield return new ParameterPath(parameter, ConcatPath(path, parameter.Name));
            }
        }
        
        /// <summary>
        /// Contains compares with Equals in a linear scan over every source visited in the current
        /// pass.
        /// </summary>
        readonly List<object> viewedDataSources = new List<object>();
    }
}
