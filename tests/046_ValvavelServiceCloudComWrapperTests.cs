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
                string host = Path.GetFullPath(Path.Combine(typeof(ServiceCloudComWrapperTests).Assembly.Location, "../../../../../examples/Host/bin/Release/net48/Host.exe"));
                var start = new ProcessStartInfo("mono", "\"" + host + "\" servicecloud com SIDN0024 " + ServiceCloudStandIn.Port) { UseShellExecute = false, RedirectStandardOutput = true };
                // The host keeps its certificate and service cache in a folder of its own.
                string folder = Path.Combine(Path.GetTempPath(), "servicecloud-host-" + System.Guid.NewGuid().ToString("N"));
                start.EnvironmentVariables["XDG_CONFIG_HOME"] = folder;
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

                    Assert.True(process.ExitCode == 0, output.ToString());
                    Assert.Contains("IsConnected=True", output.ToString());
                    Assert.Contains("OnlineState=Online", output.ToString());
                    Assert.Contains("IsSubscribed=True", output.ToString());
                    Assert.Contains("ServiceState=Subscribed", output.ToString());
                }
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
