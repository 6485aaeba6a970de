using System.Linq;
using Valvavel.ServiceCloud.Core;
using Valvavel.ServiceCloud.Services.TaxIdNumber;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tax-id check service (102), got from the platform, against the check of the cloud stand-in.
    /// </summary>
    public class TaxIdNumberServiceTests : ServiceCloudStandIn
    {
        private const string OwnTaxId = "DE136695976";

        [Fact]
        public void ChecksEachTaxIdOfTheList()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            Server.Subscribe("SIDN0024");
            var service = (ITaxIdNumberService)Platform.GetService("SIDN0024");
            service.OwnTaxId = OwnTaxId;
            service.CompanyName = "Muster";
            service.LegalFormShort = "GmbH";
            service.City = "Berlin";

            var checks = new[] { "DE123456788", "DE123456789", "ATU12345678", "", "FR12345" }
                .Select(taxId => { service.RequestTaxId = taxId; return service.QualifiedRequest(); })
                .ToArray();

            Assert.Equal(new[]
            {
                TaxIdResultCode.Valid, TaxIdResultCode.InvalidRequestTaxIdNumber, TaxIdResultCode.Valid,
                TaxIdResultCode.NotEnoughDataHasBeenSupplied, TaxIdResultCode.InvalidRequestTaxIdNumber
            }, checks);
            Assert.Equal(TaxIdResultFieldState.NotDelivered, service.ResultCity);
            Assert.Equal(TaxIdResultFieldState.NotRequested, service.ResultStreet);
        }

        [Fact]
        public void TheCheckNeedsTheOrderOfTheService()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            var service = (ITaxIdNumberService)Platform.GetService("SIDN0024");
            service.OwnTaxId = OwnTaxId;
            service.RequestTaxId = "DE123456788";

            System.Exception refused = Assert.ThrowsAny<System.Exception>(() => service.QualifiedRequest());
            Assert.Contains("ServiceNotSubscribed", refused.Message);
        }

        [Fact]
        public void HostChecksTheStructureThroughTheComFacade()
        {
            string output = ServiceCloudComWrapperTests.RunHost("servicecloud taxid DE ATU12345678 DE12345 XX123", null);

            Assert.Contains("<name>GmbH</name>", output);
            Assert.Contains("ATU12345678=SuccessfulMatch", output);
            Assert.Contains("DE12345=Error", output);
            Assert.Contains("XX123=NotFound", output);
        }
    }
}
