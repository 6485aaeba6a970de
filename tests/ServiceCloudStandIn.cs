using System;
using Valvavel.ServiceCloud.Core;

namespace Tests
{
    /// <summary>
    /// Base of the service-cloud tests: the cloud stand-in (stubs/CloudServer) on a free port of this run, which
    /// the context help's URLs point at, and a product of its own licence key per test, connected.
    /// </summary>
    public abstract class ServiceCloudStandIn : IDisposable
    {
        internal static readonly int Port = PointContextHelpAtFreePort();

        protected ServiceCloudStandIn()
        {
            new LxContextHelpManagerLib.LXContextHelpManagerClass().SetApplicationValue("LicenseKey", Guid.NewGuid().ToString());
            Server = new CloudServer.CloudServer(Port);
            try
            {
                Server.AddUser("anna@example.org", "geheim");
                // The context help keeps its online state for the process: a test before may have left it offline.
                new LxContextHelpManagerLib.LXContextHelpManagerClass().RefreshOnlineState();
                Platform.LogOff();
                Platform.Connect();
            }
            catch
            {
                Server.Dispose();
                throw;
            }
        }

        protected CloudServer.CloudServer Server { get; private set; }

        protected static IBusinessPlatform Platform
        {
            get { return ServiceCloudKernel.BusinessPlatform; }
        }

        public void Dispose()
        {
            Certificate.DeleteCertificate();
            Server.Dispose();
        }

        private static int PointContextHelpAtFreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string server = "http://127.0.0.1:" + port + "/";
            LxContextHelpManagerLib.LXContextHelpManagerClass.SetUrl(26, server + "lsd");
            LxContextHelpManagerLib.LXContextHelpManagerClass.SetUrl(27, server + "servicecenter");
            return port;
        }
    }
}
