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

        [Fact]
        public void HostBuildsTheLightSwitchReportWithItsDataThroughEnvelopes()
        {
            string folder = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "Invoice.xml"),
                    "<Control Type='DevExpress.XtraReports.UI.XtraReport, Stubs' Name='Invoice' Text='' Bounds='0;0;0;0'>" +
                    "<Control Type='DevExpress.XtraReports.UI.DetailBand, Stubs' Name='detail' Text='' Bounds='0;0;650;300'>" +
                    "<Control Type='DevExpress.XtraReports.UI.XRLabel, Stubs' Name='item' Text='' Binding='Item' Bounds='0;0;300;25'/></Control></Control>");
                File.WriteAllText(Path.Combine(folder, "data.csv"), "Item\nPaper\nToner\nPens\nInk\n");
                string output = ServiceCloudComWrapperTests.RunHost("report lightswitch \"" + Path.Combine(folder, "Invoice.xml") + "\" \"" + Path.Combine(folder, "data.csv")
                    + "\" \"" + Path.Combine(folder, "out.txt") + "\"", null);

                Assert.Contains("pages: 2", output);
                Assert.Equal("Paper\nToner\nPens\fInk", File.ReadAllText(Path.Combine(folder, "out.txt")).Replace("\r", ""));
            }
            finally { Directory.Delete(folder, true); }
        }
    }
}
