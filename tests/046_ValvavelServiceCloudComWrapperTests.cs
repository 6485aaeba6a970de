using System.Diagnostics;
using System.IO;
using Valvavel.ServiceCloud.Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The COM facade as examples/Host calls it (Host.exe servicecloud com), against the cloud stand-in.
    /// </summary>
    public class ServiceCloudComWrapperTests
    {
        [Fact]
        public void HostConnectsAndReadsTheServiceThroughTheComFacade()
        {
            using (var server = new CloudServer.CloudServer(ServiceCloudStandIn.Port))
            {
                server.Subscribe("SIDN0024");
                string folder = Path.Combine(Path.GetTempPath(), "servicecloud-host-" + System.Guid.NewGuid().ToString("N"));
                string output = RunHost("servicecloud com SIDN0024 " + ServiceCloudStandIn.Port, folder);

                Assert.Contains("IsConnected=True", output);
                Assert.Contains("OnlineState=Online", output);
                Assert.Contains("IsSubscribed=True", output);
                Assert.Contains("ServiceState=Subscribed", output);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void HostCallsTheServicesFromItsUiThread()
        {
            using (var server = new CloudServer.CloudServer(ServiceCloudStandIn.Port))
            {
                server.Subscribe("SIDN0024");
                string folder = Path.Combine(Path.GetTempPath(), "servicecloud-host-" + System.Guid.NewGuid().ToString("N"));
                string usable = RunHost("servicecloud usable " + ServiceCloudStandIn.Port + " SIDN0024", folder);
                string check = RunHost("servicecloud taxcheck " + ServiceCloudStandIn.Port + " qualified DE136695976 DE123456788 Muster Berlin 10115 Hauptstr.1", folder);

                Assert.Contains("UsagePrevention=None", usable);
                Assert.Contains("MakeServiceUsable=True", usable);
                Assert.Contains("ServicePreconditionHandling=Productive", usable);
                Assert.Contains("Result=Valid", check);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// Runs examples/Host with the arguments (its certificate store and caches in the folder, if given)
        /// and returns its output; fails when it doesn't end with the exit code (0) within 90 seconds.
        /// </summary>
        internal static string RunHost(string arguments, string folder, int exitCode = 0)
        {
            string host = Path.GetFullPath(Path.Combine(typeof(ServiceCloudComWrapperTests).Assembly.Location, "../../../../../examples/Host/bin/Release/net48/Host.exe"));
            var start = new ProcessStartInfo("mono", "\"" + host + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            if (folder != null)
            {
                start.EnvironmentVariables["XDG_CONFIG_HOME"] = folder;
            }
            using (Process process = Process.Start(start))
            {
                var output = new System.Text.StringBuilder();
                process.OutputDataReceived += (sender, e) => { lock (output) { output.AppendLine(e.Data); } };
                process.BeginOutputReadLine();
                if (!process.WaitForExit(90000))
                {
                    process.Kill();
                }
                process.WaitForExit();
                Assert.True(process.ExitCode == exitCode, output.ToString());
                return output.ToString();
            }
        }
    }
}
