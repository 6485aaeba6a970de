using System;
using System.Linq;
using System.Threading;
using Valvavel.ServiceCloud.Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The platform client against the service-cloud stand-in (see ServiceCloudStandIn).
    /// </summary>
    public class ServiceCloudCoreTests : ServiceCloudStandIn
    {
        [Fact]
        public void LogOnCreatesTheAccountAndLogOffEndsTheSession()
        {
            Assert.False(Platform.HasAccount);
            SessionToken token = Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });

            Assert.False(string.IsNullOrEmpty(token.Value));
            Assert.True(Platform.HasAccount);
            Assert.True(Platform.IsConnected);
            Platform.LogOff();
            Assert.False(Platform.IsConnected);
        }

        [Fact]
        public void LogOnWithTheCertificateAfterTheServerRestarts()
        {
            string accounts = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cloudaccounts-" + Guid.NewGuid().ToString("N") + ".xml");
            Server.Dispose();
            try
            {
                using (new CloudServer.CloudServer(Port, accounts))
                {
                    Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
                    Platform.LogOff();
                }
                using (new CloudServer.CloudServer(Port, accounts))
                {
                    SessionToken token = Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
                    Assert.False(string.IsNullOrEmpty(token.Value));
                    Assert.True(Platform.IsConnected);
                }
            }
            finally
            {
                System.IO.File.Delete(accounts);
            }
        }

        [Fact]
        public void LogOnWithUserChecksThePassword()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });

            Assert.Throws<ServiceCloudException>(() => Platform.LogOnWithUser("anna@example.org", "falsch"));
            SessionToken token = Platform.LogOnWithUser("anna@example.org", "geheim");
            Assert.Equal(AccountState.Personalized, Platform.AccountState);
            Assert.True(Platform.IsConnected);
            Assert.False(string.IsNullOrEmpty(token.Value));
        }

        [Fact]
        public void CatalogueShowsTheServicesAndTheirSubscription()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });

            Assert.Contains("SIDN0025", Platform.GetAvailableServices(true).Select(s => s.Id));
            Assert.False(Platform.GetServiceInfo("SIDN0025").IsSubscribed);
            Server.Subscribe("SIDN0025");
            Platform.GetAvailableServices(true);
            Assert.True(Platform.GetServiceInfo("SIDN0025").IsSubscribed);
            Assert.Throws<ServiceCloudException>(() => Platform.GetServiceInfo("SIDN9999"));
        }

        [Fact]
        public void ServiceInfoAskedOnTheAnswerOfAnotherArrivesToo()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            var arrived = new System.Collections.Generic.List<string>();
            var done = new ManualResetEvent(false);
            EventHandler<GetServiceInfoCompletedEventArgs> handler = (sender, e) =>
            {
                arrived.Add(e.ServiceId);
                if (e.ServiceId == "SIDN0025")
                {
                    Platform.GetServiceInfoAsync("SIDN0024");
                }
                else
                {
                    done.Set();
                }
            };
            Platform.GetServiceInfoCompleted += handler;
            try
            {
                Platform.GetServiceInfoAsync("SIDN0025");
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(20)), string.Join(",", arrived));
            }
            finally
            {
                Platform.GetServiceInfoCompleted -= handler;
            }
            Assert.Equal(new[] { "SIDN0025", "SIDN0024" }, arrived);
        }

        [Fact]
        public void PortalLinksComeFromTheServer()
        {
            Assert.Equal(Server.BaseUrl + "administration", Platform.Url[UrlType.AccountManagementUrl].OriginalString);
            Assert.Equal(Server.BaseUrl + "sso", Platform.Url[UrlType.AccountRegistrationUrl].OriginalString);
            Assert.Equal(Server.BaseUrl + "servicecenter", Platform.Url[UrlType.ServiceCenterUrl].OriginalString);
        }

        [Fact]
        public void OnlineStateFollowsTheServer()
        {
            Assert.Equal(OnlineState.Online, RefreshAndWait());
            Server.Dispose();
            Assert.Equal(OnlineState.Offline, RefreshAndWait());
        }

        private static OnlineState RefreshAndWait()
        {
            var determined = new ManualResetEvent(false);
            OnlineState state = OnlineState.Undefined;
            EventHandler<OnlineStateDeterminedEventArgs> handler = (sender, e) => { state = e.OnlineState; determined.Set(); };
            Platform.OnlineStateDetermined += handler;
            try
            {
                Platform.RefreshOnlineState();
                Assert.True(determined.WaitOne(TimeSpan.FromSeconds(20)));
                return state;
            }
            finally
            {
                Platform.OnlineStateDetermined -= handler;
            }
        }

        [Fact]
        public void DesktopAuthenticationKeepsTheInstallation()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            string serialNumber = Platform.ProductInfo.SerialNumber;
            Assert.Throws<System.ServiceModel.FaultException>(() => Platform.CheckHardwareHashWithProductSerialNumber("HASH-1"));

            DateTime installed = Platform.UpdateDesktopInformation(serialNumber, "HASH-1", new DateTime(2026, 1, 2, 3, 4, 5));
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), installed);
            Assert.Equal(CheckHardwareHashResponse.IdenticalHardwareId, Platform.CheckHardwareHashWithProductSerialNumber("HASH-1"));
            Assert.Equal(CheckHardwareHashResponse.HardwareIdDoesNotMatch, Platform.CheckHardwareHashWithProductSerialNumber("HASH-2"));
            DesktopClientInformation information = Platform.GetDesktopClientInformation(serialNumber);
            Assert.Equal("HASH-1", information.HardwareHash);
            Assert.Equal(Platform.ProductInfo.LicenseKey, information.LicenseKey);
        }
    }
}
