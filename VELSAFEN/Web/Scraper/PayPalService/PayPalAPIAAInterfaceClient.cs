namespace VELSAFEN.Web.Scraper.PayPalService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PayPalAPIAAInterfaceClient : System.ServiceModel.ClientBase<PayPalAPIAAInterface>, PayPalAPIAAInterface {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIAAInterfaceClient() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIAAInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIAAInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIAAInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIAAInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoExpressCheckoutPaymentResponse PayPalAPIAAInterface.DoExpressCheckoutPayment(DoExpressCheckoutPaymentRequest request) {
            return base.Channel.DoExpressCheckoutPayment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoExpressCheckoutPaymentResponseType DoExpressCheckoutPayment(ref CustomSecurityHeaderType RequesterCredentials, DoExpressCheckoutPaymentReq DoExpressCheckoutPaymentReq) {
            DoExpressCheckoutPaymentRequest inValue = new DoExpressCheckoutPaymentRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoExpressCheckoutPaymentReq = DoExpressCheckoutPaymentReq;
            DoExpressCheckoutPaymentResponse retVal = ((PayPalAPIAAInterface)(this)).DoExpressCheckoutPayment(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoExpressCheckoutPaymentResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoUATPExpressCheckoutPaymentResponse PayPalAPIAAInterface.DoUATPExpressCheckoutPayment(DoUATPExpressCheckoutPaymentRequest request) {
            return base.Channel.DoUATPExpressCheckoutPayment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoUATPExpressCheckoutPaymentResponseType DoUATPExpressCheckoutPayment(ref CustomSecurityHeaderType RequesterCredentials, DoUATPExpressCheckoutPaymentReq DoUATPExpressCheckoutPaymentReq) {
            DoUATPExpressCheckoutPaymentRequest inValue = new DoUATPExpressCheckoutPaymentRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoUATPExpressCheckoutPaymentReq = DoUATPExpressCheckoutPaymentReq;
            DoUATPExpressCheckoutPaymentResponse retVal = ((PayPalAPIAAInterface)(this)).DoUATPExpressCheckoutPayment(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoUATPExpressCheckoutPaymentResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetAuthFlowParamResponse PayPalAPIAAInterface.SetAuthFlowParam(SetAuthFlowParamRequest request) {
            return base.Channel.SetAuthFlowParam(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SetAuthFlowParamResponseType SetAuthFlowParam(ref CustomSecurityHeaderType RequesterCredentials, SetAuthFlowParamReq SetAuthFlowParamReq) {
            SetAuthFlowParamRequest inValue = new SetAuthFlowParamRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.SetAuthFlowParamReq = SetAuthFlowParamReq;
            SetAuthFlowParamResponse retVal = ((PayPalAPIAAInterface)(this)).SetAuthFlowParam(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.SetAuthFlowParamResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAuthDetailsResponse PayPalAPIAAInterface.GetAuthDetails(GetAuthDetailsRequest request) {
            return base.Channel.GetAuthDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetAuthDetailsResponseType GetAuthDetails(ref CustomSecurityHeaderType RequesterCredentials, GetAuthDetailsReq GetAuthDetailsReq) {
            GetAuthDetailsRequest inValue = new GetAuthDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetAuthDetailsReq = GetAuthDetailsReq;
            GetAuthDetailsResponse retVal = ((PayPalAPIAAInterface)(this)).GetAuthDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetAuthDetailsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetAccessPermissionsResponse PayPalAPIAAInterface.SetAccessPermissions(SetAccessPermissionsRequest request) {
            return base.Channel.SetAccessPermissions(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SetAccessPermissionsResponseType SetAccessPermissions(ref CustomSecurityHeaderType RequesterCredentials, SetAccessPermissionsReq SetAccessPermissionsReq) {
            SetAccessPermissionsRequest inValue = new SetAccessPermissionsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.SetAccessPermissionsReq = SetAccessPermissionsReq;
            SetAccessPermissionsResponse retVal = ((PayPalAPIAAInterface)(this)).SetAccessPermissions(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.SetAccessPermissionsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateAccessPermissionsResponse PayPalAPIAAInterface.UpdateAccessPermissions(UpdateAccessPermissionsRequest request) {
            return base.Channel.UpdateAccessPermissions(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UpdateAccessPermissionsResponseType UpdateAccessPermissions(ref CustomSecurityHeaderType RequesterCredentials, UpdateAccessPermissionsReq UpdateAccessPermissionsReq) {
            UpdateAccessPermissionsRequest inValue = new UpdateAccessPermissionsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.UpdateAccessPermissionsReq = UpdateAccessPermissionsReq;
            UpdateAccessPermissionsResponse retVal = ((PayPalAPIAAInterface)(this)).UpdateAccessPermissions(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.UpdateAccessPermissionsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAccessPermissionDetailsResponse PayPalAPIAAInterface.GetAccessPermissionDetails(GetAccessPermissionDetailsRequest request) {
            return base.Channel.GetAccessPermissionDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetAccessPermissionDetailsResponseType GetAccessPermissionDetails(ref CustomSecurityHeaderType RequesterCredentials, GetAccessPermissionDetailsReq GetAccessPermissionDetailsReq) {
            GetAccessPermissionDetailsRequest inValue = new GetAccessPermissionDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetAccessPermissionDetailsReq = GetAccessPermissionDetailsReq;
            GetAccessPermissionDetailsResponse retVal = ((PayPalAPIAAInterface)(this)).GetAccessPermissionDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetAccessPermissionDetailsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIncentiveEvaluationResponse PayPalAPIAAInterface.GetIncentiveEvaluation(GetIncentiveEvaluationRequest request) {
            return base.Channel.GetIncentiveEvaluation(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetIncentiveEvaluationResponseType GetIncentiveEvaluation(ref CustomSecurityHeaderType RequesterCredentials, GetIncentiveEvaluationReq GetIncentiveEvaluationReq) {
            GetIncentiveEvaluationRequest inValue = new GetIncentiveEvaluationRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetIncentiveEvaluationReq = GetIncentiveEvaluationReq;
            GetIncentiveEvaluationResponse retVal = ((PayPalAPIAAInterface)(this)).GetIncentiveEvaluation(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetIncentiveEvaluationResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetExpressCheckoutResponse PayPalAPIAAInterface.SetExpressCheckout(SetExpressCheckoutRequest request) {
            return base.Channel.SetExpressCheckout(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SetExpressCheckoutResponseType SetExpressCheckout(ref CustomSecurityHeaderType RequesterCredentials, SetExpressCheckoutReq SetExpressCheckoutReq) {
            SetExpressCheckoutRequest inValue = new SetExpressCheckoutRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.SetExpressCheckoutReq = SetExpressCheckoutReq;
            SetExpressCheckoutResponse retVal = ((PayPalAPIAAInterface)(this)).SetExpressCheckout(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.SetExpressCheckoutResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteCheckoutOperationsResponse PayPalAPIAAInterface.ExecuteCheckoutOperations(ExecuteCheckoutOperationsRequest request) {
            return base.Channel.ExecuteCheckoutOperations(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExecuteCheckoutOperationsResponseType ExecuteCheckoutOperations(ref CustomSecurityHeaderType RequesterCredentials, ExecuteCheckoutOperationsReq ExecuteCheckoutOperationsReq) {
            ExecuteCheckoutOperationsRequest inValue = new ExecuteCheckoutOperationsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.ExecuteCheckoutOperationsReq = ExecuteCheckoutOperationsReq;
            ExecuteCheckoutOperationsResponse retVal = ((PayPalAPIAAInterface)(this)).ExecuteCheckoutOperations(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.ExecuteCheckoutOperationsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExpressCheckoutDetailsResponse PayPalAPIAAInterface.GetExpressCheckoutDetails(GetExpressCheckoutDetailsRequest request) {
            return base.Channel.GetExpressCheckoutDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetExpressCheckoutDetailsResponseType GetExpressCheckoutDetails(ref CustomSecurityHeaderType RequesterCredentials, GetExpressCheckoutDetailsReq GetExpressCheckoutDetailsReq) {
            GetExpressCheckoutDetailsRequest inValue = new GetExpressCheckoutDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetExpressCheckoutDetailsReq = GetExpressCheckoutDetailsReq;
            GetExpressCheckoutDetailsResponse retVal = ((PayPalAPIAAInterface)(this)).GetExpressCheckoutDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetExpressCheckoutDetailsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoDirectPaymentResponse PayPalAPIAAInterface.DoDirectPayment(DoDirectPaymentRequest request) {
            return base.Channel.DoDirectPayment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoDirectPaymentResponseType DoDirectPayment(ref CustomSecurityHeaderType RequesterCredentials, DoDirectPaymentReq DoDirectPaymentReq) {
            DoDirectPaymentRequest inValue = new DoDirectPaymentRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoDirectPaymentReq = DoDirectPaymentReq;
            DoDirectPaymentResponse retVal = ((PayPalAPIAAInterface)(this)).DoDirectPayment(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoDirectPaymentResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ManagePendingTransactionStatusResponse PayPalAPIAAInterface.ManagePendingTransactionStatus(ManagePendingTransactionStatusRequest request) {
            return base.Channel.ManagePendingTransactionStatus(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ManagePendingTransactionStatusResponseType ManagePendingTransactionStatus(ref CustomSecurityHeaderType RequesterCredentials, ManagePendingTransactionStatusReq ManagePendingTransactionStatusReq) {
            ManagePendingTransactionStatusRequest inValue = new ManagePendingTransactionStatusRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.ManagePendingTransactionStatusReq = ManagePendingTransactionStatusReq;
            ManagePendingTransactionStatusResponse retVal = ((PayPalAPIAAInterface)(this)).ManagePendingTransactionStatus(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.ManagePendingTransactionStatusResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoCancelResponse PayPalAPIAAInterface.DoCancel(DoCancelRequest request) {
            return base.Channel.DoCancel(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoCancelResponseType DoCancel(ref CustomSecurityHeaderType RequesterCredentials, DoCancelReq DoCancelReq) {
            DoCancelRequest inValue = new DoCancelRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoCancelReq = DoCancelReq;
            DoCancelResponse retVal = ((PayPalAPIAAInterface)(this)).DoCancel(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoCancelResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoCaptureResponse PayPalAPIAAInterface.DoCapture(DoCaptureRequest request) {
            return base.Channel.DoCapture(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoCaptureResponseType DoCapture(ref CustomSecurityHeaderType RequesterCredentials, DoCaptureReq DoCaptureReq) {
            DoCaptureRequest inValue = new DoCaptureRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoCaptureReq = DoCaptureReq;
            DoCaptureResponse retVal = ((PayPalAPIAAInterface)(this)).DoCapture(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoCaptureResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoReauthorizationResponse PayPalAPIAAInterface.DoReauthorization(DoReauthorizationRequest request) {
            return base.Channel.DoReauthorization(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoReauthorizationResponseType DoReauthorization(ref CustomSecurityHeaderType RequesterCredentials, DoReauthorizationReq DoReauthorizationReq) {
            DoReauthorizationRequest inValue = new DoReauthorizationRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoReauthorizationReq = DoReauthorizationReq;
            DoReauthorizationResponse retVal = ((PayPalAPIAAInterface)(this)).DoReauthorization(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoReauthorizationResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoVoidResponse PayPalAPIAAInterface.DoVoid(DoVoidRequest request) {
            return base.Channel.DoVoid(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoVoidResponseType DoVoid(ref CustomSecurityHeaderType RequesterCredentials, DoVoidReq DoVoidReq) {
            DoVoidRequest inValue = new DoVoidRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoVoidReq = DoVoidReq;
            DoVoidResponse retVal = ((PayPalAPIAAInterface)(this)).DoVoid(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoVoidResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoAuthorizationResponse PayPalAPIAAInterface.DoAuthorization(DoAuthorizationRequest request) {
            return base.Channel.DoAuthorization(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoAuthorizationResponseType DoAuthorization(ref CustomSecurityHeaderType RequesterCredentials, DoAuthorizationReq DoAuthorizationReq) {
            DoAuthorizationRequest inValue = new DoAuthorizationRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoAuthorizationReq = DoAuthorizationReq;
            DoAuthorizationResponse retVal = ((PayPalAPIAAInterface)(this)).DoAuthorization(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoAuthorizationResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateAuthorizationResponse PayPalAPIAAInterface.UpdateAuthorization(UpdateAuthorizationRequest request) {
            return base.Channel.UpdateAuthorization(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UpdateAuthorizationResponseType UpdateAuthorization(ref CustomSecurityHeaderType RequesterCredentials, UpdateAuthorizationReq UpdateAuthorizationReq) {
            UpdateAuthorizationRequest inValue = new UpdateAuthorizationRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.UpdateAuthorizationReq = UpdateAuthorizationReq;
            UpdateAuthorizationResponse retVal = ((PayPalAPIAAInterface)(this)).UpdateAuthorization(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.UpdateAuthorizationResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCustomerBillingAgreementResponse PayPalAPIAAInterface.SetCustomerBillingAgreement(SetCustomerBillingAgreementRequest request) {
            return base.Channel.SetCustomerBillingAgreement(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SetCustomerBillingAgreementResponseType SetCustomerBillingAgreement(ref CustomSecurityHeaderType RequesterCredentials, SetCustomerBillingAgreementReq SetCustomerBillingAgreementReq) {
            SetCustomerBillingAgreementRequest inValue = new SetCustomerBillingAgreementRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.SetCustomerBillingAgreementReq = SetCustomerBillingAgreementReq;
            SetCustomerBillingAgreementResponse retVal = ((PayPalAPIAAInterface)(this)).SetCustomerBillingAgreement(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.SetCustomerBillingAgreementResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBillingAgreementCustomerDetailsResponse PayPalAPIAAInterface.GetBillingAgreementCustomerDetails(GetBillingAgreementCustomerDetailsRequest request) {
            return base.Channel.GetBillingAgreementCustomerDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetBillingAgreementCustomerDetailsResponseType GetBillingAgreementCustomerDetails(ref CustomSecurityHeaderType RequesterCredentials, GetBillingAgreementCustomerDetailsReq GetBillingAgreementCustomerDetailsReq) {
            GetBillingAgreementCustomerDetailsRequest inValue = new GetBillingAgreementCustomerDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetBillingAgreementCustomerDetailsReq = GetBillingAgreementCustomerDetailsReq;
            GetBillingAgreementCustomerDetailsResponse retVal = ((PayPalAPIAAInterface)(this)).GetBillingAgreementCustomerDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetBillingAgreementCustomerDetailsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateBillingAgreementResponse PayPalAPIAAInterface.CreateBillingAgreement(CreateBillingAgreementRequest request) {
            return base.Channel.CreateBillingAgreement(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateBillingAgreementResponseType CreateBillingAgreement(ref CustomSecurityHeaderType RequesterCredentials, CreateBillingAgreementReq CreateBillingAgreementReq) {
            CreateBillingAgreementRequest inValue = new CreateBillingAgreementRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.CreateBillingAgreementReq = CreateBillingAgreementReq;
            CreateBillingAgreementResponse retVal = ((PayPalAPIAAInterface)(this)).CreateBillingAgreement(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.CreateBillingAgreementResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoReferenceTransactionResponse PayPalAPIAAInterface.DoReferenceTransaction(DoReferenceTransactionRequest request) {
            return base.Channel.DoReferenceTransaction(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoReferenceTransactionResponseType DoReferenceTransaction(ref CustomSecurityHeaderType RequesterCredentials, DoReferenceTransactionReq DoReferenceTransactionReq) {
            DoReferenceTransactionRequest inValue = new DoReferenceTransactionRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoReferenceTransactionReq = DoReferenceTransactionReq;
            DoReferenceTransactionResponse retVal = ((PayPalAPIAAInterface)(this)).DoReferenceTransaction(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoReferenceTransactionResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoNonReferencedCreditResponse PayPalAPIAAInterface.DoNonReferencedCredit(DoNonReferencedCreditRequest request) {
            return base.Channel.DoNonReferencedCredit(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoNonReferencedCreditResponseType DoNonReferencedCredit(ref CustomSecurityHeaderType RequesterCredentials, DoNonReferencedCreditReq DoNonReferencedCreditReq) {
            DoNonReferencedCreditRequest inValue = new DoNonReferencedCreditRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoNonReferencedCreditReq = DoNonReferencedCreditReq;
            DoNonReferencedCreditResponse retVal = ((PayPalAPIAAInterface)(this)).DoNonReferencedCredit(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoNonReferencedCreditResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoUATPAuthorizationResponse PayPalAPIAAInterface.DoUATPAuthorization(DoUATPAuthorizationRequest request) {
            return base.Channel.DoUATPAuthorization(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoUATPAuthorizationResponseType DoUATPAuthorization(ref CustomSecurityHeaderType RequesterCredentials, DoUATPAuthorizationReq DoUATPAuthorizationReq) {
            DoUATPAuthorizationRequest inValue = new DoUATPAuthorizationRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoUATPAuthorizationReq = DoUATPAuthorizationReq;
            DoUATPAuthorizationResponse retVal = ((PayPalAPIAAInterface)(this)).DoUATPAuthorization(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoUATPAuthorizationResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRecurringPaymentsProfileResponse PayPalAPIAAInterface.CreateRecurringPaymentsProfile(CreateRecurringPaymentsProfileRequest request) {
            return base.Channel.CreateRecurringPaymentsProfile(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateRecurringPaymentsProfileResponseType CreateRecurringPaymentsProfile(ref CustomSecurityHeaderType RequesterCredentials, CreateRecurringPaymentsProfileReq CreateRecurringPaymentsProfileReq) {
            CreateRecurringPaymentsProfileRequest inValue = new CreateRecurringPaymentsProfileRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.CreateRecurringPaymentsProfileReq = CreateRecurringPaymentsProfileReq;
            CreateRecurringPaymentsProfileResponse retVal = ((PayPalAPIAAInterface)(this)).CreateRecurringPaymentsProfile(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.CreateRecurringPaymentsProfileResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRecurringPaymentsProfileDetailsResponse PayPalAPIAAInterface.GetRecurringPaymentsProfileDetails(GetRecurringPaymentsProfileDetailsRequest request) {
            return base.Channel.GetRecurringPaymentsProfileDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetRecurringPaymentsProfileDetailsResponseType GetRecurringPaymentsProfileDetails(ref CustomSecurityHeaderType RequesterCredentials, GetRecurringPaymentsProfileDetailsReq GetRecurringPaymentsProfileDetailsReq) {
            GetRecurringPaymentsProfileDetailsRequest inValue = new GetRecurringPaymentsProfileDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetRecurringPaymentsProfileDetailsReq = GetRecurringPaymentsProfileDetailsReq;
            GetRecurringPaymentsProfileDetailsResponse retVal = ((PayPalAPIAAInterface)(this)).GetRecurringPaymentsProfileDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetRecurringPaymentsProfileDetailsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ManageRecurringPaymentsProfileStatusResponse PayPalAPIAAInterface.ManageRecurringPaymentsProfileStatus(ManageRecurringPaymentsProfileStatusRequest request) {
            return base.Channel.ManageRecurringPaymentsProfileStatus(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ManageRecurringPaymentsProfileStatusResponseType ManageRecurringPaymentsProfileStatus(ref CustomSecurityHeaderType RequesterCredentials, ManageRecurringPaymentsProfileStatusReq ManageRecurringPaymentsProfileStatusReq) {
            ManageRecurringPaymentsProfileStatusRequest inValue = new ManageRecurringPaymentsProfileStatusRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.ManageRecurringPaymentsProfileStatusReq = ManageRecurringPaymentsProfileStatusReq;
            ManageRecurringPaymentsProfileStatusResponse retVal = ((PayPalAPIAAInterface)(this)).ManageRecurringPaymentsProfileStatus(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.ManageRecurringPaymentsProfileStatusResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BillOutstandingAmountResponse PayPalAPIAAInterface.BillOutstandingAmount(BillOutstandingAmountRequest request) {
            return base.Channel.BillOutstandingAmount(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BillOutstandingAmountResponseType BillOutstandingAmount(ref CustomSecurityHeaderType RequesterCredentials, BillOutstandingAmountReq BillOutstandingAmountReq) {
            BillOutstandingAmountRequest inValue = new BillOutstandingAmountRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BillOutstandingAmountReq = BillOutstandingAmountReq;
            BillOutstandingAmountResponse retVal = ((PayPalAPIAAInterface)(this)).BillOutstandingAmount(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BillOutstandingAmountResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRecurringPaymentsProfileResponse PayPalAPIAAInterface.UpdateRecurringPaymentsProfile(UpdateRecurringPaymentsProfileRequest request) {
            return base.Channel.UpdateRecurringPaymentsProfile(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UpdateRecurringPaymentsProfileResponseType UpdateRecurringPaymentsProfile(ref CustomSecurityHeaderType RequesterCredentials, UpdateRecurringPaymentsProfileReq UpdateRecurringPaymentsProfileReq) {
            UpdateRecurringPaymentsProfileRequest inValue = new UpdateRecurringPaymentsProfileRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.UpdateRecurringPaymentsProfileReq = UpdateRecurringPaymentsProfileReq;
            UpdateRecurringPaymentsProfileResponse retVal = ((PayPalAPIAAInterface)(this)).UpdateRecurringPaymentsProfile(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.UpdateRecurringPaymentsProfileResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReverseTransactionResponse PayPalAPIAAInterface.ReverseTransaction(ReverseTransactionRequest request) {
            return base.Channel.ReverseTransaction(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReverseTransactionResponseType ReverseTransaction(ref CustomSecurityHeaderType RequesterCredentials, ReverseTransactionReq ReverseTransactionReq) {
            ReverseTransactionRequest inValue = new ReverseTransactionRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.ReverseTransactionReq = ReverseTransactionReq;
            ReverseTransactionResponse retVal = ((PayPalAPIAAInterface)(this)).ReverseTransaction(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.ReverseTransactionResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExternalRememberMeOptOutResponse PayPalAPIAAInterface.ExternalRememberMeOptOut(ExternalRememberMeOptOutRequest request) {
            return base.Channel.ExternalRememberMeOptOut(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExternalRememberMeOptOutResponseType ExternalRememberMeOptOut(ref CustomSecurityHeaderType RequesterCredentials, ExternalRememberMeOptOutReq ExternalRememberMeOptOutReq) {
            ExternalRememberMeOptOutRequest inValue = new ExternalRememberMeOptOutRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.ExternalRememberMeOptOutReq = ExternalRememberMeOptOutReq;
            ExternalRememberMeOptOutResponse retVal = ((PayPalAPIAAInterface)(this)).ExternalRememberMeOptOut(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.ExternalRememberMeOptOutResponse1;
        }
    }
}
