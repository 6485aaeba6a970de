using System.IO;
using System.Runtime.Serialization;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.ServiceModel.DataContracts;
using DevExpress.XtraReports.LightSwitch.Server;
using DevExpress.XtraReports.LightSwitch.Server.Entities;
using DevExpress.XtraReports.Native;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The LightSwitch extension (042): a call of the report service comes in as a message envelope; the domain
    /// service answers in the same envelope (here: a build, then its status).
    /// </summary>
    public class DevExpressXtraReportsTests
    {
        static object Call(XtraReportsService service, string methodName, params object[] arguments)
        {
            var serializer = new DataContractSerializer(typeof(MethodCallInfo), ServiceKnownTypeProvider.GetKnownTypes(null));
            var envelope = new MessageEnvelope();
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, new MethodCallInfo { MethodName = methodName, Arguments = arguments });
                envelope.Message = stream.ToArray();
            }
            service.InsertMessageEnvelope(envelope);
            using (var stream = new MemoryStream(envelope.Message))
                return new DataContractSerializer(typeof(object), ServiceKnownTypeProvider.GetKnownTypes(null)).ReadObject(stream);
        }

        [Fact]
        public void MessageEnvelopeCallsTheReportService()
        {
            var service = new XtraReportsService();

            var documentId = (DocumentId)Call(service, "StartBuild",
                DevExpressXtraReportsServiceTests.Identity(typeof(TwoLabelReport).AssemblyQualifiedName), new ReportBuildArgs());
            var status = (BuildStatus)Call(service, "GetBuildStatus", documentId);

            Assert.Equal(TaskStatus.Completed, status.Status);
            Assert.Equal(1, status.PageCount);
        }
    }
}
