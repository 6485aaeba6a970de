using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml;
using Stubs.WebSites;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    /// <summary>The loyalty targets, run as LoyaltyConsole runs them (BACRemoteDialog starts the console), against the web-site stand-in.</summary>
    public class VelsafenWebScraperTests
    {
        /// <summary>The console's setting of the sites' address, where the stand-in is started.</summary>
        internal static string ConsoleSetting(string key)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoyaltyConsole.exe");
            return ConfigurationManager.OpenExeConfiguration(exe).AppSettings.Settings[key].Value;
        }

        private static WebSiteServer StartSites()
        {
            var server = new WebSiteServer(new Uri(ConsoleSetting("WebScraperBaseAddress")).Port, new DeutschlandCardSite(), new FlyingBlueSite());
            server.Start();
            return server;
        }

        private static string Run(string target, string transaction, params string[] parameters)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Message/>");
            XmlElement list = Tools.SetNodeString(Tools.SetNodeString(Tools.SetNodeString(doc.DocumentElement, target), transaction), "Parameters");
            for (int i = 0; i < parameters.Length; i += 2)
                Tools.SetNodeString(list, parameters[i], parameters[i + 1]);
            return new BACRemoteDialog { Ticket = new BACTicket() }.ExecuteTarget(doc);
        }

        [Fact]
        public void DeutschlandCardBalanceAndTurnoverComeFromTheSite()
        {
            using (StartSites())
            {
                string balance = Run("DeutschlandCardTarget", "Balance", "username", "kunde@example.org", "password", "12345678");
                var doc = new XmlDocument();
                doc.LoadXml(balance);
                Assert.Equal("1265", doc.SelectSingleNode("//Amount").InnerText);
                Assert.Equal("4EACJ43VARF45Z5", doc.SelectSingleNode("//Currency").InnerText);

                string turnover = Run("DeutschlandCardTarget", "Turnover", "username", "kunde@example.org", "password", "12345678");
                BACLoyalityTurnover[] items = new DeutschlandCardTarget().ParseTurnover(turnover);
                Assert.Equal(new[] { "120", "45", "-100" }, items.Select(t => t.Amount).ToArray());
                Assert.Equal("Einkauf Markt;", items[0].Text);
                Assert.Equal(DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd"), items[0].Date);
            }
        }

        [Fact]
        public void DeutschlandCardWrongPasswordIsReportedAsStatus()
        {
            using (StartSites())
            {
                string balance = Run("DeutschlandCardTarget", "Balance", "username", "kunde@example.org", "password", "99999999");
                Assert.Contains("Passwort ist falsch", balance);
                var error = Assert.Throws<BankProtocol.BankStatusException>(() => new DeutschlandCardTarget().ParseBalance(balance));
                Assert.Equal("AccountResponse", error.Code);
            }
        }

        [Fact]
        public void FlyingBlueBalanceAndTurnoverComeFromTheSite()
        {
            using (StartSites())
            {
                var doc = new XmlDocument();
                doc.LoadXml(Run("FlyingBlueTarget", "Balance", "cardNumber", "1234567890", "password", "654321"));
                Assert.Equal("3300", doc.SelectSingleNode("/Balance/" + Target.LPXP_POINTS).InnerText);
                Assert.Equal(Target.STATUS_OK, doc.SelectSingleNode("//StatusCode").InnerText);

                doc.LoadXml(Run("FlyingBlueTarget", "Turnover", "cardNumber", "1234567890", "password", "654321"));
                var rows = doc.SelectNodes("//" + Target.LPXP_TRANSACTION).Cast<XmlNode>().ToArray();
                Assert.Equal(new[] { "Flight AF1234 Paris", "Hotel partner" }, rows.Select(r => r[Target.LPXP_DESCRIPTION].InnerText).ToArray());
                Assert.Equal(new[] { "2500", "800" }, rows.Select(r => r[Target.LPXP_AMOUNT].InnerText).ToArray());
                Assert.Equal("Miles earned", rows[0][Target.LPXP_COMMENTS1].InnerText);
            }
        }

        [Fact]
        public void FlyingBlueWrongPasswordIsAWrongLogin()
        {
            using (StartSites())
            {
                string balance = Run("FlyingBlueTarget", "Balance", "cardNumber", "1234567890", "password", "111111");
                var error = Assert.Throws<BankProtocol.BankStatusException>(() => new FlyingBlueTarget().ParseBalance(balance));
                Assert.Equal("WrongPassword", error.Code);
            }
        }
    }
}
