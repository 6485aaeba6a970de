using System;
using Valvavel.Core.Diagnostics.Logging;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// The environment facts the diagnose tool shows, gathered when the bag is made. A fact that
    /// can't be read is left empty.
    /// </summary>
    public class InfoBag
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public InfoBag()
        {
            BusinessPlatformInfoUrl = ServiceCloudBaseUrl = LoginServiceUrl = ServiceCenterUrl = new Uri("about:blank");
            Read(() => BusinessPlatformInfoUrl = Environment.GetBusinessPlatformInfoUrl());
            Read(() => ServiceCenterUrl = Environment.GetServiceCenterUrl());
            Read(() => IsOnlineContextHelp = Environment.IsOnline().ToString());
            Read(() =>
            {
                var proxy = Environment.GetConfiguredProxy();
                Proxy = proxy == null ? "none" : proxy.ToString();
            });
            Read(() =>
            {
                ProductInfo productInfo = Environment.ProductInfo;
                ProductId = productInfo.Product;
                Version = productInfo.Version;
                LicenseKey = productInfo.LicenseKey;
                Application = productInfo.Application;
                Components = productInfo.Components;
                SerialNumber = productInfo.SerialNumber;
            });
            DatabaseUser = "Default";
            LxcontexthelpFile = typeof(LxContextHelpManagerLib.LXContextHelpManagerClass).Assembly.Location;
            Read(() =>
            {
                IBusinessPlatform businessPlatform = ServiceCloudKernel.BusinessPlatform;
                ServiceCloudBaseUrl = businessPlatform.BasicCommandUrl;
                LoginServiceUrl = businessPlatform.OpenSSOUrl;
                IsBPConnected = businessPlatform.IsConnected;
                Token = businessPlatform.SessionToken == null ? null : businessPlatform.SessionToken.Value;
            });
        }

        public Uri BusinessPlatformInfoUrl { get; set; }

        public Uri ServiceCloudBaseUrl { get; set; }

        public Uri LoginServiceUrl { get; set; }

        public Uri ServiceCenterUrl { get; set; }

        public bool IsBPConnected { get; set; }

        public string Token { get; set; }

        public string Proxy { get; set; }

        public string IsOnlineContextHelp { get; set; }

        public string StatusDownload { get; set; }

        public string LxcontexthelpFile { get; set; }

        public string ProductId { get; set; }

        public string Version { get; set; }

        public string LicenseKey { get; set; }

        public string DatabaseUser { get; set; }

        public string Application { get; set; }

        public string Components { get; set; }

        public string SerialNumber { get; set; }

        private static void Read(Action read)
        {
            try
            {
                read();
            }
            catch (Exception ex)
            {
                Logger.Warn("InfoBag: " + ex.Message);
            }
        }
    }
}
