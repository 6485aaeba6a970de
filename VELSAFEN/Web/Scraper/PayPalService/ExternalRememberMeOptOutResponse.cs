namespace VELSAFEN.Web.Scraper.PayPalService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExternalRememberMeOptOutResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ExternalRememberMeOptOutResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.ExternalRememberMeOptOutResponseType ExternalRememberMeOptOutResponse1;
        
        public ExternalRememberMeOptOutResponse() {
        }
        
        public ExternalRememberMeOptOutResponse(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.ExternalRememberMeOptOutResponseType ExternalRememberMeOptOutResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ExternalRememberMeOptOutResponse1 = ExternalRememberMeOptOutResponse1;
        }
    }
}
