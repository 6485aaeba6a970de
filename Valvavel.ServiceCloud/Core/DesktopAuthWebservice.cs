/*
 * Builds WCF client proxies for the desktop-auth SOAP service. The endpoint URL is the business
 * platform's BasicCommandUrl followed by a fixed service path. The binding is rebuilt from scratch
 * each time the BasicHttpBinding property is read: https gets transport security and the default
 * web proxy, while any other scheme gets no security and, when one is configured, an explicit
 * proxy address. Each GetDesktopAuthServiceProxy call returns a new client with its own binding,
 * and the caller owns that client's lifetime.
 */
using System;
using System.ServiceModel;
using Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService;
using Tallatix.Common.Exceptions;

namespace Valvavel.ServiceCloud.Core
{
    public static class DesktopAuthWebservice
    {
        private const string DesktopAuthServicePath = "/sp/DesktopAuth/1.0/DesktopAuthWSService";

        public static string DesktopAuthWsServicePath
        {
            // The URL is read on every access, so a changed platform URL is used by the next proxy
            // that is created.
            get { return ServiceCloudKernel.BusinessPlatform.BasicCommandUrl + DesktopAuthServicePath; }
        }

        public static DesktopAuthPortTypeClient GetDesktopAuthServiceProxy()
        {
            // The binding and the endpoint are both read at call time, so changes to the platform
            // URL apply only to proxies created afterwards.
            return new DesktopAuthPortTypeClient(BasicHttpBinding, new EndpointAddress(DesktopAuthWsServicePath));
        }

        private static BasicHttpBinding BasicHttpBinding
        {
            get
            {
                BasicHttpBinding binding;

                // Transport security is chosen only when the scheme is exactly "https". Any other
                // scheme, including http, gets an unsecured binding.
                if (ServiceCloudKernel.BusinessPlatform.BasicCommandUrl.Scheme == "https")
                {
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                    binding.UseDefaultWebProxy = true;
                }
                else
                {
                    binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                    // When a proxy is configured, its address for the command URL is set
                    // explicitly, and the default system proxy is turned off so that this address
                    // wins. Without a configured proxy, the binding keeps its default proxy
                    // behaviour.
                    var proxy = Environment.GetConfiguredProxy();
                    if (proxy != null)
                    {
                        binding.ProxyAddress = proxy.GetProxy(ServiceCloudKernel.BusinessPlatform.BasicCommandUrl);
                        binding.UseDefaultWebProxy = false;
                    }
                }

                // The settings from here on apply to both the https branch and the plain branch.
                binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                binding.Security.Transport.Realm = "";
                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                binding.TextEncoding = new System.Text.UTF8Encoding();
                // TimeSpan(days, hours, minutes, seconds), so both the close and open timeouts are
                // 30 seconds.
                binding.CloseTimeout = new TimeSpan(0, 0, 0, 30);
                binding.OpenTimeout = new TimeSpan(0, 0, 0, 30);
                // 16384 is the 16 times 1024
                binding.MaxReceivedMessageSize = 16384 * 4;
                // This gives 524288 bytes of buffer pool. Received messages and buffers are each
                // capped at 65536 bytes.
                binding.MaxBufferPoolSize = 16384 * 32;
                // In Buffered transfer mode, WCF requires MaxBufferSize to equal
                // MaxReceivedMessageSize, so change the two together.
                binding.MaxBufferSize = 16384 * 4;
                binding.MessageEncoding = WSMessageEncoding.Text;
                binding.AllowCookies = false;
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                binding.BypassProxyOnLocal = false;
                binding.TransferMode = TransferMode.Buffered;
                return binding;
            }
        }
    }
}
