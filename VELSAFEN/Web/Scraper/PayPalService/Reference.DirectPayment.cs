namespace VELSAFEN.Web.Scraper.PayPalService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoDirectPaymentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.DoDirectPaymentReq DoDirectPaymentReq;
        
        public DoDirectPaymentRequest() {
        }
        
        public DoDirectPaymentRequest(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.DoDirectPaymentReq DoDirectPaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoDirectPaymentReq = DoDirectPaymentReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoDirectPaymentResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoDirectPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.DoDirectPaymentResponseType DoDirectPaymentResponse1;
        
        public DoDirectPaymentResponse() {
        }
        
        public DoDirectPaymentResponse(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.DoDirectPaymentResponseType DoDirectPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoDirectPaymentResponse1 = DoDirectPaymentResponse1;
        }
    }
}
