/*
 * Creates reports from a type name or a Type, and builds the parameter and watermark description
 * that is sent for a report. A type name is turned into a Type by one of two static resolvers, and
 * the Type is created only if it derives from XtraReport. Parameter information comes from a
 * nested parameter collector obtained from the injected factory service.
 */
namespace DevExpress.XtraReports.Service.Native.Services {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.Design;
	using System.Linq;
	using System.Windows.Forms;
	using DevExpress.Data.Browsing;
	using DevExpress.Data.Browsing.Design;
	using DevExpress.Utils;
	using DevExpress.Xpo;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.Parameters;
	using DevExpress.XtraReports.ServiceModel.DataContracts;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.Wizards;

	public class ReportFactory : IReportFactory {
		static readonly Dictionary<TypeResolvingApproach, ITypeResolver> typeResolvers = new Dictionary<TypeResolvingApproach, ITypeResolver> {
			{ TypeResolvingApproach.CreateByTypeName, new SpecificNameTypeResolver() },
			{ TypeResolvingApproach.SearchTypeInDomain, new DomainTypeResolver() },
		};

		/// <summary>
		/// A null type, which is what an unresolved name yields, fails here as well as any type
		/// that is not an XtraReport.
		/// </summary>
		static bool IsValidReportType(Type reportType) {
			return reportType != null && typeof(XtraReport).IsAssignableFrom(reportType);
		}

		readonly IXRFactoryService factoryService;

		public ReportFactory(IXRFactoryService factoryService) {
			Guard.ArgumentNotNull(factoryService, "factoryService");

			this.factoryService = factoryService;
		}


		public XtraReport Create(string reportTypeName) {
			Type reportType = ResolveType(reportTypeName);
			return Create(reportType);
		}

		/// <summary>
		/// Returns null instead of throwing for invalid types; Activator.CreateInstance needs a
		/// public parameterless constructor on the report type.
		/// </summary>
		public XtraReport Create(Type reportType) {
			if(!IsValidReportType(reportType)) {
				return null;
			}

			return (XtraReport) Activator.CreateInstance(reportType);
		}

		public ReportInformation GetReportInformation(XtraReport report) {
			// Each top-level parameter gets an editor factory that returns null, so handlers of
			// the request event see the parameters without any editor controls.
			IEnumerable<ParameterInfo> parametersInfo = report.Parameters.Select(x => new ParameterInfo(x, (Function<Control, Parameter>) (t => null)));
			
			((IReport) report).RaiseParametersRequestBeforeShow(parametersInfo.ToArray());

			NestedParameterCollector parameterCollector = factoryService.CreateNestedParameterCollector();
			var parameterInfoList = new List<ReportParameter>(0);
			foreach (ParameterPath parameterPath in parameterCollector.EnumerateParameters(report)) {
				// The report's DataContext is requested for each parameter and is null if the
				// report does not supply that service; look-up values are resolved against it.
				DataContext childContextService = ((IServiceProvider) report).GetService(typeof(DataContext)) as DataContext;
				var lookUpValues = LookUpHelper.GetLookUpValues(parameterPath.Parameter.LookUpSettings, childContextService);
				
				parameterInfoList.Add(new ReportParameter(parameterPath, lookUpValues));;
			}
			
			ReportParameterContainer parameterContainer = new ReportParameterContainer {
				ShouldRequestParameters = report.RequestParameters,
				Parameters = parameterInfoList.ToArray()
			};
			return new ReportInformation {ReportParameterContainer = parameterContainer, Watermark = ReportServiceHelper.SerializeWatermark(report.Watermark)};
		}

		protected virtual Type ResolveType(string typeName) {
			// A comma marks an assembly-qualified name, e.g. "Reports.Sales, Reports" goes to the
			// name resolver, while "Reports.Sales" goes to the domain search.
			TypeResolvingApproach approach = typeName.Contains(",") ? TypeResolvingApproach.CreateByTypeName : TypeResolvingApproach.SearchTypeInDomain;
			return typeResolvers[approach].Resolve(typeName);
		}
	}
}
