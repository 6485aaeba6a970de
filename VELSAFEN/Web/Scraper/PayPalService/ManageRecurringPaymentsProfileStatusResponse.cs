namespace VELSAFEN.Web.Scraper.PayPalService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ManageRecurringPaymentsProfileStatusResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ManageRecurringPaymentsProfileStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManageRecurringPaymentsProfileStatusResponseType ManageRecurringPaymentsProfileStatusResponse1;

		#region Constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ManageRecurringPaymentsProfileStatusResponse() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ManageRecurringPaymentsProfileStatusResponse(CustomSecurityHeaderType RequesterCredentials, ManageRecurringPaymentsProfileStatusResponseType ManageRecurringPaymentsProfileStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ManageRecurringPaymentsProfileStatusResponse1 = ManageRecurringPaymentsProfileStatusResponse1;
        }
		#endregion
    }
}
