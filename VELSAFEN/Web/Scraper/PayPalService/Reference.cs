/*
 * Defines unwrapped SOAP message contracts for two PayPal API operations, each pairing a
 * credentials header with a single request body. A caller fills RequesterCredentials and the
 * request object, either through the two-argument constructor or by setting the public fields. WCF
 * then writes the first into the SOAP header and the second as the body element.
 */
namespace VELSAFEN.Web.Scraper.PayPalService {
    
    
    /// <summary>
    /// Because IsWrapped is false, CompleteRecoupReq is written directly as the body's child
    /// element, with no wrapper element around it.
    /// </summary>
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CompleteRecoupRequest {
        
        /// <summary>
        /// Serialized as a SOAP header in the PayPal API namespace rather than in the body; the
        /// parameterless constructor leaves it null.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        /// <summary>
        /// Order 0 places this member as the first and only element in the message body.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.CompleteRecoupReq CompleteRecoupReq;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CompleteRecoupRequest() {
        }
        
        /// <summary>
        /// Assigns both parts exactly as given; neither argument is checked for null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CompleteRecoupRequest(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.CompleteRecoupReq CompleteRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CompleteRecoupReq = CompleteRecoupReq;
        }
    }
    
    /// <summary>
    /// Same header-plus-body shape as CompleteRecoupRequest, differing only in the type of the body
    /// member.
    /// </summary>
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetTransactionDetailsRequest {
        
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public VELSAFEN.Web.Scraper.PayPalService.GetTransactionDetailsReq GetTransactionDetailsReq;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetTransactionDetailsRequest() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetTransactionDetailsRequest(VELSAFEN.Web.Scraper.PayPalService.CustomSecurityHeaderType RequesterCredentials, VELSAFEN.Web.Scraper.PayPalService.GetTransactionDetailsReq GetTransactionDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetTransactionDetailsReq = GetTransactionDetailsReq;
        }
    }
}
