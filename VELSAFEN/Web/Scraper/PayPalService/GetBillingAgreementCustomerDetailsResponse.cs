using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using System.CodeDom.Compiler;
namespace VELSAFEN.Web.Scraper.PayPalService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped = false)]
    public class GetBillingAgreementCustomerDetailsResponse
    {
        [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0, Name = "GetBillingAgreementCustomerDetailsResponse")]
        public GetBillingAgreementCustomerDetailsResponseType GetBillingAgreementCustomerDetailsResponse1;
        public GetBillingAgreementCustomerDetailsResponse()
        {
        }
        public GetBillingAgreementCustomerDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetBillingAgreementCustomerDetailsResponseType GetBillingAgreementCustomerDetailsResponse1) : base()
        {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBillingAgreementCustomerDetailsResponse1 = GetBillingAgreementCustomerDetailsResponse1;
        }
    }
}
