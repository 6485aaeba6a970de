#pragma warning disable 1591

namespace VELSAFEN.Web.Scraper.PayPalService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateMobilePaymentResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateMobilePaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.CreateMobilePaymentResponseType CreateMobilePaymentResponse1;
        
        public CreateMobilePaymentResponse() {
        }
        
        public CreateMobilePaymentResponse(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.CreateMobilePaymentResponseType CreateMobilePaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateMobilePaymentResponse1 = CreateMobilePaymentResponse1;
        }
    }
}

#pragma warning restore 1591
