/*
 * Hosts the local web service on a free port and publishes that port in the current user's
 * registry. The start port comes from the StartNetworkPort app setting or defaults to 46314. The
 * first port in the next hundred that no TCP listener, UDP listener or open TCP connection holds
 * is chosen. After the OWIN host starts, a self-test runs: success writes the port to the
 * registry, and failure writes 0 and ends the process. Stop cancels the self-test, disposes the
 * host and writes 0 again.
 */
using System;
using System.Linq;
using Valvavel.Core.Diagnostics.Logging;
using Microsoft.Owin.Hosting;

namespace Lannetra.LxInformationService
{
    internal class NetworkHelper
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();
        private IDisposable _server;
        /// <summary>
        /// Candidate start ports, which GenerateRandomPort tries in turn;
        /// ReadAppSettingsStartNetworkPort may replace the array with a single configured value.
        /// </summary>
        private int[] _portStart = { 46314 };
        private int _port;
        /// <summary>
        /// Set to true and not changed in this class, so InitAndRunWebService takes the self-test
        /// branch.
        /// </summary>
        private bool _doSelfTestOnStart = true;
        private Resources.StartupSelftest _selftest;
        private string _baseAddress;


        internal void InitAndRunWebService()
        {
            try
            {

                ValvavelLogger.Debug("InitAndRunWebService called");
                _port = GenerateRandomPort();
                ValvavelLogger.Debug("Start use port: " + _port);
                _baseAddress = "http://localhost:";
                _server = WebApp.Start<Startup45>(_baseAddress + _port);
                ValvavelLogger.Debug("InitAndRun finished");

                if (_doSelfTestOnStart)
                {
                    _selftest = new Resources.StartupSelftest(_port, _baseAddress);
                    // PerformCheck receives StopOnFail and SelftestSucess as callbacks, and the
                    // registry port is written from SelftestSucess rather than here.
                    _selftest.PerformCheck(StopOnFail, SelftestSucess);
                }
                else
                {
                    ChangePortRegistryKey(_port);
                    Resources.Helper.PropertyStoreHelper.SelfTestFinished = true;
                }
                ValvavelLogger.Debug("InitAndRunWebService finished");
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error("InitAndRunWebService failed: " + ex.Message + "\r\n" + ex.StackTrace);
                if (ex.InnerException != null)
                {
                    ValvavelLogger.Error("InitAndRunWebService failed: " + ex.InnerException.Message + "\r\n" + ex.InnerException.StackTrace);
                }
                ValvavelLogger.Error(ex, "InitAndRunWebService failed");
                // Any startup error stops the first registered service, which Program fills in
                // before the start helper runs.
                Program.ServicesToRun[0].Stop();
            }
        }

        internal void Stop()
        {
            if (_selftest != null)
            {
                _selftest.Cancel();
            }
            if (_server != null)
            {
                ValvavelLogger.Debug("Stop called");
                _server.Dispose();
                ValvavelLogger.Debug("Stop finished");
            }
            // Writing 0 clears the published port, the same value that StopOnFail and
            // StartHelper.Start write.
            ChangePortRegistryKey(0);
        }

        private void SelftestSucess()
        {
            ChangePortRegistryKey(_port);
            Resources.Helper.PropertyStoreHelper.SelfTestFinished = true;
            ValvavelLogger.Debug("Selftest succeeded");
        }

        private void StopOnFail()
        {
            ChangePortRegistryKey(0);
            ValvavelLogger.Error("Stop service due to fail. ");
            Environment.Exit(-1);
        }

        /// <summary>
        /// Stores the port as a string value named Port under
        /// HKCU\SOFTWARE\Tallatix\InformationService and creates the key if needed. Any registry
        /// error is logged and swallowed, so callers continue either way.
        /// </summary>
        internal static void ChangePortRegistryKey(int port)
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Tallatix\InformationService", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    key.SetValue("Port", port.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    ValvavelLogger.Debug("Change port registry key to '" + port + "' on '" + key.Name + "'");
                }
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "Change port registry key failed: " + ex.Message);
            }
        }

        private int GenerateRandomPort()
        {
            ReadAppSettingsStartNetworkPort();
            for (int i = 0; i < _portStart.Length; i++)
            {
                try
                {
                    // The range end is exclusive, so a start of 46314 probes 46314 through 46413.
                    var port = GetFreePortInRange(_portStart[i], _portStart[i] + 100);
                    return port;
                }
                catch (Exception nex)
                {
                    // A failed scan of one range falls through to the next start port; with a
                    // single entry, a failure leads straight to the exception below.
                    ValvavelLogger.Debug($"Port '{_portStart[i]} tot {_portStart[i] + 100}' NotSupportedException on scan: {nex.Message}");
                    continue;
                }
            }
            throw new Exception("All Ports in use");
        }

        private void ReadAppSettingsStartNetworkPort()
        {
            string portStartStr = System.Configuration.ConfigurationManager.AppSettings["StartNetworkPort"];
            int portStart = -1;
            // A missing, empty or "default" value, unparsable text, or a number outside 10000 to
            // 65535 all keep the existing start ports.
            if (!String.IsNullOrEmpty(portStartStr) && !"default".Equals(portStartStr, StringComparison.OrdinalIgnoreCase))
            {
                if (int.TryParse(portStartStr, out portStart))
                {

                    if (portStart < 10000 || portStart > 65535)
                    {
                        ValvavelLogger.Warn("Ignore invalid start port '" + portStart + "' use defaults.");
                    }
                    else
                    {
                        _portStart = new[] { portStart };
                    }
                }
            }
        }

        private int GetFreePortInRange(int PortStartIndex, int PortEndIndex)
        {
            ValvavelLogger.Debug($"GetFreePortInRange, PortStartIndex: {PortStartIndex} PortEndIndex: {PortEndIndex}");
            try
            {
                var ipGlobalProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
                var tcpConnInfoArray = ipGlobalProperties.GetActiveTcpListeners();
                var tcpPorts = tcpConnInfoArray.Select((p) => p.Port).ToList();

                var udpConnInfoArray = ipGlobalProperties.GetActiveUdpListeners();
                var udpPorts = udpConnInfoArray.Select((p) => p.Port).ToList();

                // Local ports of TCP connections in any state except Closed count as taken,
                // together with every TCP and UDP listener.
                var tcpReservedConnInfoArray = ipGlobalProperties.GetActiveTcpConnections().Where((p) => p.State != System.Net.NetworkInformation.TcpState.Closed);
                var tcpReservedPorts = tcpReservedConnInfoArray.Select((p) => p.LocalEndPoint.Port).ToList();

                tcpReservedPorts.AddRange(tcpPorts.ToArray());
                tcpReservedPorts.AddRange(udpPorts.ToArray());
                var portfree = 0;
                // Scans upward and takes the first port not in the combined list; for example,
                // with 46314 and 46315 taken and 46316 free, the result is 46316.
                for (int i = PortStartIndex; i < PortEndIndex; i++)
                {
                    if (!tcpReservedPorts.Contains(i))
                    {
                        portfree = i;
                        break;
                    }
                }
                ValvavelLogger.Debug($"Local unused Port:{portfree.ToString()}");
                // Zero works as the not-found marker because the start port is at least 10000, so
                // 0 can never be a scanned port.
                if (portfree == 0)
                {
                    ValvavelLogger.Debug("Out of ports");
                    throw new ApplicationException("GetFreePortInRange, Out of ports");
                }
                return portfree;
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                ValvavelLogger.Error(message);
                throw;
            }
        }
    }
}
