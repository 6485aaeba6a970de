using System;
using System.IO;
using System.Threading;
using Lannetra.Components.UpdateGuaranteeController;
using LxContextHelpManagerLib;
using LXFAIRUSELib;
using Stubs.NewsServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The update-guarantee controller (091) as the native product drives it: singleton, the licence module handed
    /// in, the initial state determined from its serial numbers and read back.
    /// </summary>
    public class UpdateGuaranteeControllerTests
    {
        private static UpdateGuaranteeController Determine(FairUseClass fairUse)
        {
            var controller = new UpdateGuaranteeController();
            controller.CreateSingleton();
            controller.SetFairUseInterface(fairUse);
            controller.DetermineInitialState();
            return controller;
        }

        [Fact]
        public void StateComesFromTheLatestRegularSerialNumber()
        {
            var fairUse = new FairUseClass();
            fairUse.SaveSerialNrInfo(new SerialNumberInfo
            {
                SerialNumber = "1111-2222-3333",
                ProductCode = "12345",
                FullProductCode = "123456789",
                ProductName = "Buchhaltung",
                LicenseType = (int)enumLicenseType.licRegular,
                ContractType = (int)enumContractType.Subscription,
                UpdateGuaranteeModel = true,
                InstallationDate = DateTime.Now.AddDays(-40).AddHours(-1)
            });
            fairUse.SaveSerialNrInfo(new SerialNumberInfo { SerialNumber = "9999-0000-1111", ProductCode = "77777", LicenseType = (int)enumLicenseType.licDemo });
            UpdateGuaranteeController controller = Determine(fairUse);
            try
            {
                Assert.Equal(40, controller.DaysSinceInstallation);
                // A subscription expires 365 days after its start; whole days are counted toward zero.
                Assert.Equal(-324, controller.DaysAfterGuaranteeEndDate);
                Assert.Equal(ContractType.DirectSales, controller.ContractType);
                Assert.Equal(new[] { "12345" }, controller.ProductCodes);
                // No installation service here: no updates, no first start known.
                Assert.Equal(0, controller.UpdatesAvailableCount);
                Assert.False(controller.FirstStart);
                var contextHelp = new LXContextHelpManagerClass();
                Assert.Equal("40", contextHelp.GetApplicationValue("datacompare.UpdateGuarantee.DaysSinceInstallation"));
                Assert.Equal("1", contextHelp.GetApplicationValue("UpdateGuaranteeModel"));
                Assert.Throws<InvalidOperationException>(() => controller.DetermineInitialState());
            }
            finally
            {
                controller.DestroySingleton();
            }
        }

        [Fact]
        public void LicenceModuleWithoutSerialNumbersGivesNoGuarantee()
        {
            UpdateGuaranteeController controller = Determine(new FairUseClass());
            try
            {
                Assert.Equal(0, controller.DaysSinceInstallation);
                Assert.Equal(ContractType.Undefined, controller.ContractType);
                Assert.Empty(controller.ProductCodes);
            }
            finally
            {
                controller.DestroySingleton();
            }
        }

        [Fact]
        public void NewsAreDownloadedAndMergedWithTheOfflineNews()
        {
            const string feed = "<rss><channel><blockingInactive from=\"01.01.2000 00:00\" to=\"31.12.2099 00:00\" />"
                + "<item autoselect=\"true\"><guid>n1</guid><title>Neu</title></item></channel></rss>";
            string folder = Path.Combine(Path.GetTempPath(), "news-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Startpage"));
            File.WriteAllText(Path.Combine(folder, "feed.xml"), feed);
            File.WriteAllText(Path.Combine(folder, "Startpage", "Welcome.xml"), "<rss><channel><item><guid>w1</guid></item></channel></rss>");
            using (var server = new NewsServer(folder, 18741))
            using (var provider = new InfoCenterNewsProvider())
            {
                LXContextHelpManagerClass.SetUrl(23, server.BaseAddress + "feed.xml");
                provider.Initialize();
                Assert.EndsWith("Tallatix.MyTallatix40.12345.xml", provider.OnlineNewsCacheFile);
                Directory.CreateDirectory(Path.GetDirectoryName(provider.OnlineNewsCacheFile));
                File.Delete(provider.OnlineNewsCacheFile);
                bool finished = false;

                provider.DownloadNewsAsync(true, () => finished = true);

                Assert.True(finished);
                Assert.Equal(feed, File.ReadAllText(provider.OnlineNewsCacheFile));

                // Merged: the online items first, then the offline ones; the first unread one marked autoselect is chosen.
                string guid;
                object news = provider.GetOfflineAndOnlineNewsDocument(new LXContextHelpManagerClass(), Path.Combine(folder, "Startpage"), out guid);
                Assert.Equal("n1", guid);
                Assert.Equal("n1Neuw1", ((MSXML2.DOMDocumentClass)news).text);
            }

            // The update-guarantee state reads the downloaded news: "now" lies in its time without blocking pop-ups.
            UpdateGuaranteeController controller = Determine(new FairUseClass());
            try
            {
                controller.HtmlPath = folder;
                controller.UpdateOnlineState();

                Assert.Equal("0", new LXContextHelpManagerClass().GetApplicationValue("datacompare.UpdateGuarantee.ShowBlocking"));
                Assert.Equal(1, controller.ShowInfoCenterAtStart);
            }
            finally
            {
                controller.DestroySingleton();
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void HostAsksTheStateAndTheNewsFromTheNewsServer()
        {
            string folder = Path.Combine(Path.GetTempPath(), "news-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "html", "Startpage"));
            Directory.CreateDirectory(Path.Combine(folder, "news"));
            File.WriteAllText(Path.Combine(folder, "news", "news.xml"), "<rss><channel><blockingInactive from=\"01.01.2000 00:00\" to=\"31.12.2099 00:00\" />"
                + "<item autoselect=\"true\"><guid>n2</guid><title>Neue Version</title></item></channel></rss>");
            File.WriteAllText(Path.Combine(folder, "html", "Startpage", "Welcome.xml"), "<rss><channel><item><guid>w1</guid><title>Willkommen</title></item></channel></rss>");
            try
            {
                string output = ServiceCloudComWrapperTests.RunHost("updateguarantee \"" + Path.Combine(folder, "html") + "\" \"" + Path.Combine(folder, "news") + "\" 18744", null);

                // The licence module knows no serial number: no contract.
                Assert.Contains("contract: Undefined, products: , days since installation: 0", output);
                Assert.Contains("info centre at start: 1, news: n2", output);
                Assert.Contains("news n2 [C] Neue Version" + Environment.NewLine + "news w1 [B] Willkommen", output);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }

    /// <summary>
    /// The online state of the update-guarantee controller against the service-cloud stand-in.
    /// </summary>
    public class UpdateGuaranteeOnlineTests : ServiceCloudStandIn
    {
        [Fact]
        public void OnlineTheCloudsInstallationDateComesToTheSerialNumber()
        {
            Platform.LogOn(new Valvavel.ServiceCloud.Core.Credentials { Mode = Valvavel.ServiceCloud.Core.Credentials.LogonMode.UsePersonalAccount });
            string serialNumber = Platform.ProductInfo.SerialNumber;
            var firstInstallation = new DateTime(2025, 3, 1, 0, 0, 0);
            Platform.UpdateDesktopInformation(serialNumber, "HASH-OTHER-PC", firstInstallation);
            var fairUse = new FairUseClass();
            var info = new SerialNumberInfo
            {
                SerialNumber = serialNumber,
                ProductCode = "12345",
                LicenseType = (int)enumLicenseType.licRegular,
                InstallationDate = new DateTime(2026, 1, 2)
            };
            fairUse.SaveSerialNrInfo(info);
            var controller = new UpdateGuaranteeController();
            controller.CreateSingleton();
            try
            {
                controller.SetFairUseInterface(fairUse);
                controller.DetermineInitialState();
                controller.HtmlPath = Path.GetTempPath();

                controller.UpdateOnlineState();

                // The serial numbers go to the cloud on a worker thread.
                for (int i = 0; i < 100 && info.OnlineInstallationDate == null; i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Equal(firstInstallation, fairUse.GetSerialNrInfo(serialNumber).OnlineInstallationDate);
            }
            finally
            {
                controller.DestroySingleton();
            }
        }
    }
}
