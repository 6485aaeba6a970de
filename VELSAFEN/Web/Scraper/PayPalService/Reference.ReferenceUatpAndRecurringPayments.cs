namespace VELSAFEN.Web.Scraper.PayPalService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DoReferenceTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.DoReferenceTransactionReq DoReferenceTransactionReq;
        
        /// <remarks/>
        public DoReferenceTransactionRequest() {
        }
        
        /// <remarks/>
        public DoReferenceTransactionRequest(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.DoReferenceTransactionReq DoReferenceTransactionReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReferenceTransactionReq = DoReferenceTransactionReq;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DoUATPAuthorizationRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.DoUATPAuthorizationReq DoUATPAuthorizationReq;
        
        /// <remarks/>
        public DoUATPAuthorizationRequest() {
        }
        
        /// <remarks/>
        public DoUATPAuthorizationRequest(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.DoUATPAuthorizationReq DoUATPAuthorizationReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPAuthorizationReq = DoUATPAuthorizationReq;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DoUATPAuthorizationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoUATPAuthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.DoUATPAuthorizationResponseType DoUATPAuthorizationResponse1;
        
        /// <remarks/>
        public DoUATPAuthorizationResponse() {
        }
        
        /// <remarks/>
        public DoUATPAuthorizationResponse(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.DoUATPAuthorizationResponseType DoUATPAuthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPAuthorizationResponse1 = DoUATPAuthorizationResponse1;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CreateRecurringPaymentsProfileRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.CreateRecurringPaymentsProfileReq CreateRecurringPaymentsProfileReq;
        
        /// <remarks/>
        public CreateRecurringPaymentsProfileRequest() {
        }
        
        /// <remarks/>
        public CreateRecurringPaymentsProfileRequest(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.CreateRecurringPaymentsProfileReq CreateRecurringPaymentsProfileReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateRecurringPaymentsProfileReq = CreateRecurringPaymentsProfileReq;
        }
    }
}
