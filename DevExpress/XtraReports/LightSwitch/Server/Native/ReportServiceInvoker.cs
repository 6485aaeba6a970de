/*
 * Runs one serialized report-service call and writes the serialized result back into the same
 * envelope. The static constructor registers data-contract known types, installs the service
 * container and initializes ReportService before any request is handled. Invoke reads a
 * MethodCallInfo, finds its method name in a table of delegates that cast the argument array to
 * that method's parameters, and runs the delegate on a new ReportService. The result is then
 * serialized, with stream results turned into byte arrays first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Service;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.LightSwitch.Server.Entities;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.ServiceModel.DataContracts;

namespace DevExpress.XtraReports.LightSwitch.Server.Native
{
	internal static class ReportServiceInvoker
	{
		/// <summary>
		/// Each name is taken from a lambda over the interface method, so the table keys follow the
		/// interface; the null arguments only fill out the call.
		/// </summary>
		static readonly string GetReportInformationMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.GetReportInformation(null));
		static readonly string StartBuildMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.StartBuild(null, null));
		static readonly string StopBuildNameMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.StopBuild(null));
		static readonly string GetBuildStatusNameMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.GetBuildStatus(null));
		static readonly string GetPagesMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.GetPages(null, null, PageCompatibility.Default));
		static readonly string GetDocumentDataMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.GetDocumentData(null));
		static readonly string ClearDocumentMethodName = ExpressionHelper.GetMethodName<IReportService>(s =>((IExportService)s).ClearDocument(null));
		static readonly string StartPrintMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.StartPrint(null, PageCompatibility.Default));
		static readonly string StopPrintMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.StopPrint(null));
		static readonly string GetPrintStatusMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.GetPrintStatus(null));
		static readonly string GetPrintDocumentMethodName = ExpressionHelper.GetMethodName<IReportService>(s => s.GetPrintDocument(null));
		static readonly string StartExportMethodName = ExpressionHelper.GetMethodName<IReportService>(s => ((IExportService)s).StartExport(null, null));
		static readonly string GetExportStatusMethodName = ExpressionHelper.GetMethodName<IReportService>(s => ((IExportService)s).GetExportStatus(null));
		static readonly string GetExportedDocumentMethodName = ExpressionHelper.GetMethodName<IReportService>(s => ((IExportService)s).GetExportedDocument(null));
		/// <summary>
		/// Arguments are unpacked by position with casts, so a short array throws
		/// IndexOutOfRangeException and a wrong type throws InvalidCastException. Void methods go
		/// through ReturnNull so that every entry yields an object.
		/// </summary>
		static readonly IDictionary<string, Func<IReportService, object[], object>> MethodMapping = new Dictionary<string, Func<IReportService, object[], object>>
		{
			{ GetReportInformationMethodName, (s, args) => s.GetReportInformation((InstanceIdentity)args[0]) },
			{ StartBuildMethodName, (s, args) => s.StartBuild((InstanceIdentity)args[0], (ReportBuildArgs)args[1]) },
			{ StopBuildNameMethodName, (s, args) => ReturnNull(() => s.StopBuild((DocumentId)args[0])) },
			{ GetBuildStatusNameMethodName, (s, args) => s.GetBuildStatus((DocumentId)args[0]) },
			{ GetPagesMethodName, (s, args) => s.GetPages((DocumentId)args[0], (int[])args[1], (PageCompatibility) args[2]) },
			{ GetDocumentDataMethodName, (s, args) => s.GetDocumentData((DocumentId)args[0]) },
			{ ClearDocumentMethodName, (s, args) => ReturnNull(() => ((IExportService)s).ClearDocument((DocumentId)args[0])) },
			{ StartPrintMethodName, (s, args) => s.StartPrint((DocumentId)args[0], (PageCompatibility)args[1]) },
			{ StopPrintMethodName, (s, args) => ReturnNull(() => s.StopPrint((PrintId)args[0])) },
			{ GetPrintStatusMethodName, (s, args) => s.GetPrintStatus((PrintId)args[0]) },
			{ GetPrintDocumentMethodName, (s, args) => s.GetPrintDocument((PrintId)args[0]) },
			{ StartExportMethodName, (s, args) => ((IExportService)s).StartExport((DocumentId)args[0], (DocumentExportArgs)args[1]) },
			{ GetExportStatusMethodName, (s, args) => ((IExportService)s).GetExportStatus((ExportId)args[0]) },
			{ GetExportedDocumentMethodName, (s, args) => ((IExportService)s).GetExportedDocument((ExportId)args[0]) }
		};


		/// <summary>
		/// Known types are registered before any serializer exists, because CreateSerializer takes
		/// its known-type list from the provider each time it runs.
		/// </summary>
		static ReportServiceInvoker()
		{
			ServiceKnownTypeProvider.Register(DataContractKnownTypes.Enumerate());
			StaticSetcontainer();
			StaticInitialize();
		}

		public static void StaticSetcontainer()
		{
			ServiceContainer.DefaultContainer.SafeSetContainer(LSBootstrapper.CreateInitializedContainer());
		}

		public static void StaticInitialize()
		{
			ReportService.StaticInitialize();
		}

		static DataContractSerializer CreateSerializer<T>()
		{
			// A new serializer is built on every call, with the provider's current known types
			// passed in.
			return new DataContractSerializer(typeof(T), ServiceKnownTypeProvider.GetKnownTypes(null));
		}

		/// <summary>
		/// Lets a void service call stand in the table as a function, with null as its response.
		/// </summary>
		static object ReturnNull(Action action)
		{
			action.Invoke();
			return null;
		}

		public static void Invoke(MessageEnvelope messageEnvelope)
		{
			MethodCallInfo methodCallInfo = DeserializeRequest(messageEnvelope.Message);

			// Each request gets its own ReportService, built over whatever container is current at
			// that moment.
			var service = new ReportService(ServiceContainer.DefaultContainer.Current);
			// An unknown method name throws KeyNotFoundException here, before the envelope is
			// touched, so the message still holds the request bytes.
			object response = MethodMapping[methodCallInfo.MethodName](service, methodCallInfo.Arguments);
			// The finally block disposes a disposable response, such as a stream, even when
			// serialization throws.
			try
			{
				messageEnvelope.Message = SerializeResponse(response);
			}
			finally
			{
				if(response is IDisposable)
				{
					((IDisposable)response).Dispose();
				}
			}
		}

		static MethodCallInfo DeserializeRequest(byte[] message)
		{
			using(var stream = new MemoryStream(message))
			{
				var formatter = CreateSerializer<MethodCallInfo>();
				return (MethodCallInfo)formatter.ReadObject(stream);
			}
		}

		static byte[] SerializeResponse(object response)
		{
			// A stream result is read into a byte array, and that array is what gets serialized in
			// place of the stream.
			var stream = response as Stream;

			if(stream != null)
				response = ReadStream(stream);

			using(var ms = new MemoryStream())
			{
				CreateSerializer<object>().WriteObject(ms, response);
				return ms.ToArray();
			}
		}

		static byte[] ReadStream(Stream stream)
		{
			using(var ms = new MemoryStream())
			{
				// Each read takes at most 32 KB. For example, a 100 KB stream that fills every
				// read takes 32, 32, 32 and 4 KB, and then a zero-byte read ends the loop. Reading
				// starts at the stream's current position.
				var buffer = new byte[32 * 1024];
				int bytesRead;

				while((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					ms.Write(buffer, 0, bytesRead);
				}

				return ms.ToArray();
			}
		}
	}
}
