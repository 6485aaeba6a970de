using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;
using Stubs.PayPal;
using VELSAFEN.Net;
using VELSAFEN.Web.Scraper;
using VELSAFEN.Web.Scraper.PayPalService;
using Xunit;

namespace Tests
{
    /// <summary>PaypalTarget through the PayPal SOAP client (027), run by LoyaltyConsole against the PayPal API stand-in.</summary>
    public class PayPalServiceTests
    {
        private static string Run(string transaction, string password)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Message><PaypalTarget><" + transaction + "><Parameters><PayPalApiUserName>shop_api1.example.org</PayPalApiUserName><PayPalApiPassword>" +
                        password + "</PayPalApiPassword><PayPalApiSignature>Sig-0123456789</PayPalApiSignature></Parameters></" + transaction + "></PaypalTarget></Message>");
            return new BACRemoteDialog().ExecuteTarget(doc);
        }

        private static PayPalApiServer Start()
        {
            var server = new PayPalApiServer(new Uri(VelsafenWebScraperTests.ConsoleSetting("PayPalApiAddress")).Port);
            server.Start();
            return server;
        }

        [Fact]
        public void BalanceAndTransactionsComeFromTheApi()
        {
            using (Start())
            {
                BACLoyalityBalance[] balances = new PaypalTarget().ParseBalance(Run("Balance", "ABCDEFGH12345678"));
                Assert.Equal(new[] { "1234.56", "20.00" }, balances.Where(b => b.Unit.EndsWith("()")).Select(b => b.Amount).ToArray());
                Assert.Equal(new[] { "EUR ()", "USD ()" }, balances.Where(b => b.Unit.EndsWith("()")).Select(b => b.Unit).ToArray());
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), balances.First(b => b.Unit == "EUR").Amount);

                BACLoyalityTurnover[] payments = new PaypalTarget().ParseTurnover(Run("Turnover", "ABCDEFGH12345678"));
                Assert.Equal(new[] { "59.90 EUR", "-19.99 EUR" }, payments.Select(t => t.Date).ToArray());
                Assert.Equal("Karl Käufer, ", payments[0].Text);
                Assert.Equal("Payment (Completed)", payments[0].Description);
            }
        }

        [Fact]
        public void InvalidCredentialsAreAWrongLogin()
        {
            using (Start())
            {
                string reply = Run("Balance", "falsch");
                Assert.Contains("Security header is not valid", reply);
                Assert.Equal("WrongPassword", Assert.Throws<BankProtocol.BankStatusException>(() => new PaypalTarget().ParseBalance(reply)).Code);
            }
        }

        [Fact]
        public void GetBalanceRequestIsSerializedWithHeaderAndBody()
        {
            TypedMessageConverter converter = TypedMessageConverter.Create(typeof(GetBalanceRequest), "", new XmlSerializerFormatAttribute());
            var request = new GetBalanceRequest(new CustomSecurityHeaderType { Credentials = new UserIdPasswordType { Username = "u1", Password = "p1", Signature = "s1" } },
                                                new GetBalanceReq { GetBalanceRequest = new GetBalanceRequestType { Version = "204.0", ReturnAllCurrencies = "1" } });
            string xml = converter.ToMessage(request, MessageVersion.Soap11).ToString();
            Assert.Contains("<Username>u1</Username>", xml);
            Assert.Contains("<GetBalanceReq", xml);
            Assert.Contains("<Version xmlns=\"urn:ebay:apis:eBLBaseComponents\">204.0</Version>", xml);
            Assert.Contains("<ReturnAllCurrencies>1</ReturnAllCurrencies>", xml);
        }
    }
}
