#pragma warning disable 1591
// The generated types of the PayPal SOAP service reference that the clients of this part use (service contracts,
// message contracts, request and response types), written in the form svcutil gives them. Only GetBalance and
// TransactionSearch, which PaypalTarget calls, carry their data members; the other operations carry the members
// common to all requests and responses.
namespace VELSAFEN.Web.Scraper.PayPalService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:ebay:api:PayPalAPI", ConfigurationName="PayPalService.PayPalAPIInterface")]
    public interface PayPalAPIInterface {
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RefundTransactionResponse RefundTransaction(RefundTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InitiateRecoupResponse InitiateRecoup(InitiateRecoupRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CompleteRecoupResponse CompleteRecoup(CompleteRecoupRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CancelRecoupResponse CancelRecoup(CancelRecoupRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetTransactionDetailsResponse GetTransactionDetails(GetTransactionDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BMCreateButtonResponse BMCreateButton(BMCreateButtonRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BMUpdateButtonResponse BMUpdateButton(BMUpdateButtonRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BMManageButtonStatusResponse BMManageButtonStatus(BMManageButtonStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BMGetButtonDetailsResponse BMGetButtonDetails(BMGetButtonDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BMSetInventoryResponse BMSetInventory(BMSetInventoryRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BMGetInventoryResponse BMGetInventory(BMGetInventoryRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BMButtonSearchResponse BMButtonSearch(BMButtonSearchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BillUserResponse BillUser(BillUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TransactionSearchResponse TransactionSearch(TransactionSearchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MassPayResponse MassPay(MassPayRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BillAgreementUpdateResponse BillAgreementUpdate(BillAgreementUpdateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddressVerifyResponse AddressVerify(AddressVerifyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EnterBoardingResponse EnterBoarding(EnterBoardingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetBoardingDetailsResponse GetBoardingDetails(GetBoardingDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateMobilePaymentResponse CreateMobilePayment(CreateMobilePaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMobileStatusResponse GetMobileStatus(GetMobileStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetMobileCheckoutResponse SetMobileCheckout(SetMobileCheckoutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoMobileCheckoutPaymentResponse DoMobileCheckoutPayment(DoMobileCheckoutPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetBalanceResponse GetBalance(GetBalanceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPalDetailsResponse GetPalDetails(GetPalDetailsRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface PayPalAPIInterfaceChannel : PayPalAPIInterface, System.ServiceModel.IClientChannel {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:ebay:api:PayPalAPI", ConfigurationName="PayPalService.PayPalAPIAAInterface")]
    public interface PayPalAPIAAInterface {
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoExpressCheckoutPaymentResponse DoExpressCheckoutPayment(DoExpressCheckoutPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoUATPExpressCheckoutPaymentResponse DoUATPExpressCheckoutPayment(DoUATPExpressCheckoutPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetAuthFlowParamResponse SetAuthFlowParam(SetAuthFlowParamRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAuthDetailsResponse GetAuthDetails(GetAuthDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetAccessPermissionsResponse SetAccessPermissions(SetAccessPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateAccessPermissionsResponse UpdateAccessPermissions(UpdateAccessPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAccessPermissionDetailsResponse GetAccessPermissionDetails(GetAccessPermissionDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetIncentiveEvaluationResponse GetIncentiveEvaluation(GetIncentiveEvaluationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetExpressCheckoutResponse SetExpressCheckout(SetExpressCheckoutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecuteCheckoutOperationsResponse ExecuteCheckoutOperations(ExecuteCheckoutOperationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetExpressCheckoutDetailsResponse GetExpressCheckoutDetails(GetExpressCheckoutDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoDirectPaymentResponse DoDirectPayment(DoDirectPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ManagePendingTransactionStatusResponse ManagePendingTransactionStatus(ManagePendingTransactionStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoCancelResponse DoCancel(DoCancelRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoCaptureResponse DoCapture(DoCaptureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoReauthorizationResponse DoReauthorization(DoReauthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoVoidResponse DoVoid(DoVoidRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoAuthorizationResponse DoAuthorization(DoAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateAuthorizationResponse UpdateAuthorization(UpdateAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetCustomerBillingAgreementResponse SetCustomerBillingAgreement(SetCustomerBillingAgreementRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetBillingAgreementCustomerDetailsResponse GetBillingAgreementCustomerDetails(GetBillingAgreementCustomerDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateBillingAgreementResponse CreateBillingAgreement(CreateBillingAgreementRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoReferenceTransactionResponse DoReferenceTransaction(DoReferenceTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoNonReferencedCreditResponse DoNonReferencedCredit(DoNonReferencedCreditRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoUATPAuthorizationResponse DoUATPAuthorization(DoUATPAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateRecurringPaymentsProfileResponse CreateRecurringPaymentsProfile(CreateRecurringPaymentsProfileRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRecurringPaymentsProfileDetailsResponse GetRecurringPaymentsProfileDetails(GetRecurringPaymentsProfileDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ManageRecurringPaymentsProfileStatusResponse ManageRecurringPaymentsProfileStatus(ManageRecurringPaymentsProfileStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BillOutstandingAmountResponse BillOutstandingAmount(BillOutstandingAmountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateRecurringPaymentsProfileResponse UpdateRecurringPaymentsProfile(UpdateRecurringPaymentsProfileRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReverseTransactionResponse ReverseTransaction(ReverseTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExternalRememberMeOptOutResponse ExternalRememberMeOptOut(ExternalRememberMeOptOutRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface PayPalAPIAAInterfaceChannel : PayPalAPIAAInterface, System.ServiceModel.IClientChannel {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RefundTransactionRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public RefundTransactionReq RefundTransactionReq;
        public RefundTransactionRequest() {
        }
        public RefundTransactionRequest(CustomSecurityHeaderType RequesterCredentials, RefundTransactionReq RefundTransactionReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.RefundTransactionReq = RefundTransactionReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RefundTransactionResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefundTransactionResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public RefundTransactionResponseType RefundTransactionResponse1;
        public RefundTransactionResponse() {
        }
        public RefundTransactionResponse(CustomSecurityHeaderType RequesterCredentials, RefundTransactionResponseType RefundTransactionResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.RefundTransactionResponse1 = RefundTransactionResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class RefundTransactionReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public RefundTransactionRequestType RefundTransactionRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class RefundTransactionRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class RefundTransactionResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class InitiateRecoupRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public InitiateRecoupReq InitiateRecoupReq;
        public InitiateRecoupRequest() {
        }
        public InitiateRecoupRequest(CustomSecurityHeaderType RequesterCredentials, InitiateRecoupReq InitiateRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.InitiateRecoupReq = InitiateRecoupReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class InitiateRecoupResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InitiateRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public InitiateRecoupResponseType InitiateRecoupResponse1;
        public InitiateRecoupResponse() {
        }
        public InitiateRecoupResponse(CustomSecurityHeaderType RequesterCredentials, InitiateRecoupResponseType InitiateRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.InitiateRecoupResponse1 = InitiateRecoupResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class InitiateRecoupReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public InitiateRecoupRequestType InitiateRecoupRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class InitiateRecoupRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class InitiateRecoupResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CompleteRecoupResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CompleteRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CompleteRecoupResponseType CompleteRecoupResponse1;
        public CompleteRecoupResponse() {
        }
        public CompleteRecoupResponse(CustomSecurityHeaderType RequesterCredentials, CompleteRecoupResponseType CompleteRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CompleteRecoupResponse1 = CompleteRecoupResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CompleteRecoupReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CompleteRecoupRequestType CompleteRecoupRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CompleteRecoupRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CompleteRecoupResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CancelRecoupRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CancelRecoupReq CancelRecoupReq;
        public CancelRecoupRequest() {
        }
        public CancelRecoupRequest(CustomSecurityHeaderType RequesterCredentials, CancelRecoupReq CancelRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CancelRecoupReq = CancelRecoupReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CancelRecoupResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CancelRecoupResponseType CancelRecoupResponse1;
        public CancelRecoupResponse() {
        }
        public CancelRecoupResponse(CustomSecurityHeaderType RequesterCredentials, CancelRecoupResponseType CancelRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CancelRecoupResponse1 = CancelRecoupResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CancelRecoupReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CancelRecoupRequestType CancelRecoupRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CancelRecoupRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CancelRecoupResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTransactionDetailsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetTransactionDetailsResponseType GetTransactionDetailsResponse1;
        public GetTransactionDetailsResponse() {
        }
        public GetTransactionDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetTransactionDetailsResponseType GetTransactionDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetTransactionDetailsResponse1 = GetTransactionDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetTransactionDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetTransactionDetailsRequestType GetTransactionDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetTransactionDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetTransactionDetailsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMCreateButtonRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMCreateButtonReq BMCreateButtonReq;
        public BMCreateButtonRequest() {
        }
        public BMCreateButtonRequest(CustomSecurityHeaderType RequesterCredentials, BMCreateButtonReq BMCreateButtonReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMCreateButtonReq = BMCreateButtonReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMCreateButtonResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMCreateButtonResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMCreateButtonResponseType BMCreateButtonResponse1;
        public BMCreateButtonResponse() {
        }
        public BMCreateButtonResponse(CustomSecurityHeaderType RequesterCredentials, BMCreateButtonResponseType BMCreateButtonResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMCreateButtonResponse1 = BMCreateButtonResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMCreateButtonReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMCreateButtonRequestType BMCreateButtonRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMCreateButtonRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMCreateButtonResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMUpdateButtonRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMUpdateButtonReq BMUpdateButtonReq;
        public BMUpdateButtonRequest() {
        }
        public BMUpdateButtonRequest(CustomSecurityHeaderType RequesterCredentials, BMUpdateButtonReq BMUpdateButtonReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMUpdateButtonReq = BMUpdateButtonReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMUpdateButtonResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMUpdateButtonResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMUpdateButtonResponseType BMUpdateButtonResponse1;
        public BMUpdateButtonResponse() {
        }
        public BMUpdateButtonResponse(CustomSecurityHeaderType RequesterCredentials, BMUpdateButtonResponseType BMUpdateButtonResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMUpdateButtonResponse1 = BMUpdateButtonResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMUpdateButtonReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMUpdateButtonRequestType BMUpdateButtonRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMUpdateButtonRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMUpdateButtonResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMManageButtonStatusRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMManageButtonStatusReq BMManageButtonStatusReq;
        public BMManageButtonStatusRequest() {
        }
        public BMManageButtonStatusRequest(CustomSecurityHeaderType RequesterCredentials, BMManageButtonStatusReq BMManageButtonStatusReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMManageButtonStatusReq = BMManageButtonStatusReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMManageButtonStatusResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMManageButtonStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMManageButtonStatusResponseType BMManageButtonStatusResponse1;
        public BMManageButtonStatusResponse() {
        }
        public BMManageButtonStatusResponse(CustomSecurityHeaderType RequesterCredentials, BMManageButtonStatusResponseType BMManageButtonStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMManageButtonStatusResponse1 = BMManageButtonStatusResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMManageButtonStatusReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMManageButtonStatusRequestType BMManageButtonStatusRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMManageButtonStatusRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMManageButtonStatusResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMGetButtonDetailsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMGetButtonDetailsReq BMGetButtonDetailsReq;
        public BMGetButtonDetailsRequest() {
        }
        public BMGetButtonDetailsRequest(CustomSecurityHeaderType RequesterCredentials, BMGetButtonDetailsReq BMGetButtonDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMGetButtonDetailsReq = BMGetButtonDetailsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMGetButtonDetailsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMGetButtonDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMGetButtonDetailsResponseType BMGetButtonDetailsResponse1;
        public BMGetButtonDetailsResponse() {
        }
        public BMGetButtonDetailsResponse(CustomSecurityHeaderType RequesterCredentials, BMGetButtonDetailsResponseType BMGetButtonDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMGetButtonDetailsResponse1 = BMGetButtonDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMGetButtonDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMGetButtonDetailsRequestType BMGetButtonDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMGetButtonDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMGetButtonDetailsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMSetInventoryRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMSetInventoryReq BMSetInventoryReq;
        public BMSetInventoryRequest() {
        }
        public BMSetInventoryRequest(CustomSecurityHeaderType RequesterCredentials, BMSetInventoryReq BMSetInventoryReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMSetInventoryReq = BMSetInventoryReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMSetInventoryResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMSetInventoryResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMSetInventoryResponseType BMSetInventoryResponse1;
        public BMSetInventoryResponse() {
        }
        public BMSetInventoryResponse(CustomSecurityHeaderType RequesterCredentials, BMSetInventoryResponseType BMSetInventoryResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMSetInventoryResponse1 = BMSetInventoryResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMSetInventoryReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMSetInventoryRequestType BMSetInventoryRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMSetInventoryRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMSetInventoryResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMGetInventoryRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMGetInventoryReq BMGetInventoryReq;
        public BMGetInventoryRequest() {
        }
        public BMGetInventoryRequest(CustomSecurityHeaderType RequesterCredentials, BMGetInventoryReq BMGetInventoryReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMGetInventoryReq = BMGetInventoryReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMGetInventoryResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMGetInventoryResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMGetInventoryResponseType BMGetInventoryResponse1;
        public BMGetInventoryResponse() {
        }
        public BMGetInventoryResponse(CustomSecurityHeaderType RequesterCredentials, BMGetInventoryResponseType BMGetInventoryResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMGetInventoryResponse1 = BMGetInventoryResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMGetInventoryReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMGetInventoryRequestType BMGetInventoryRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMGetInventoryRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMGetInventoryResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMButtonSearchRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMButtonSearchReq BMButtonSearchReq;
        public BMButtonSearchRequest() {
        }
        public BMButtonSearchRequest(CustomSecurityHeaderType RequesterCredentials, BMButtonSearchReq BMButtonSearchReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMButtonSearchReq = BMButtonSearchReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BMButtonSearchResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMButtonSearchResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMButtonSearchResponseType BMButtonSearchResponse1;
        public BMButtonSearchResponse() {
        }
        public BMButtonSearchResponse(CustomSecurityHeaderType RequesterCredentials, BMButtonSearchResponseType BMButtonSearchResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMButtonSearchResponse1 = BMButtonSearchResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMButtonSearchReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMButtonSearchRequestType BMButtonSearchRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMButtonSearchRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMButtonSearchResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BillUserRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillUserReq BillUserReq;
        public BillUserRequest() {
        }
        public BillUserRequest(CustomSecurityHeaderType RequesterCredentials, BillUserReq BillUserReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillUserReq = BillUserReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BillUserResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BillUserResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillUserResponseType BillUserResponse1;
        public BillUserResponse() {
        }
        public BillUserResponse(CustomSecurityHeaderType RequesterCredentials, BillUserResponseType BillUserResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillUserResponse1 = BillUserResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BillUserReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillUserRequestType BillUserRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BillUserRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BillUserResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TransactionSearchRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public TransactionSearchReq TransactionSearchReq;
        public TransactionSearchRequest() {
        }
        public TransactionSearchRequest(CustomSecurityHeaderType RequesterCredentials, TransactionSearchReq TransactionSearchReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.TransactionSearchReq = TransactionSearchReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TransactionSearchResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TransactionSearchResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public TransactionSearchResponseType TransactionSearchResponse1;
        public TransactionSearchResponse() {
        }
        public TransactionSearchResponse(CustomSecurityHeaderType RequesterCredentials, TransactionSearchResponseType TransactionSearchResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.TransactionSearchResponse1 = TransactionSearchResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class TransactionSearchReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public TransactionSearchRequestType TransactionSearchRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class TransactionSearchRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class TransactionSearchResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class MassPayRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public MassPayReq MassPayReq;
        public MassPayRequest() {
        }
        public MassPayRequest(CustomSecurityHeaderType RequesterCredentials, MassPayReq MassPayReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.MassPayReq = MassPayReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class MassPayResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MassPayResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public MassPayResponseType MassPayResponse1;
        public MassPayResponse() {
        }
        public MassPayResponse(CustomSecurityHeaderType RequesterCredentials, MassPayResponseType MassPayResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.MassPayResponse1 = MassPayResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class MassPayReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public MassPayRequestType MassPayRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class MassPayRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class MassPayResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BillAgreementUpdateRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillAgreementUpdateReq BillAgreementUpdateReq;
        public BillAgreementUpdateRequest() {
        }
        public BillAgreementUpdateRequest(CustomSecurityHeaderType RequesterCredentials, BillAgreementUpdateReq BillAgreementUpdateReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillAgreementUpdateReq = BillAgreementUpdateReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BillAgreementUpdateResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BAUpdateResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BAUpdateResponseType BAUpdateResponse;
        public BillAgreementUpdateResponse() {
        }
        public BillAgreementUpdateResponse(CustomSecurityHeaderType RequesterCredentials, BAUpdateResponseType BAUpdateResponse) {
            this.RequesterCredentials = RequesterCredentials;
            this.BAUpdateResponse = BAUpdateResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BillAgreementUpdateReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BAUpdateRequestType BAUpdateRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BAUpdateRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BAUpdateResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddressVerifyRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public AddressVerifyReq AddressVerifyReq;
        public AddressVerifyRequest() {
        }
        public AddressVerifyRequest(CustomSecurityHeaderType RequesterCredentials, AddressVerifyReq AddressVerifyReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.AddressVerifyReq = AddressVerifyReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddressVerifyResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddressVerifyResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public AddressVerifyResponseType AddressVerifyResponse1;
        public AddressVerifyResponse() {
        }
        public AddressVerifyResponse(CustomSecurityHeaderType RequesterCredentials, AddressVerifyResponseType AddressVerifyResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.AddressVerifyResponse1 = AddressVerifyResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class AddressVerifyReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public AddressVerifyRequestType AddressVerifyRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class AddressVerifyRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class AddressVerifyResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EnterBoardingRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public EnterBoardingReq EnterBoardingReq;
        public EnterBoardingRequest() {
        }
        public EnterBoardingRequest(CustomSecurityHeaderType RequesterCredentials, EnterBoardingReq EnterBoardingReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.EnterBoardingReq = EnterBoardingReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EnterBoardingResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnterBoardingResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public EnterBoardingResponseType EnterBoardingResponse1;
        public EnterBoardingResponse() {
        }
        public EnterBoardingResponse(CustomSecurityHeaderType RequesterCredentials, EnterBoardingResponseType EnterBoardingResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.EnterBoardingResponse1 = EnterBoardingResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class EnterBoardingReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public EnterBoardingRequestType EnterBoardingRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class EnterBoardingRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class EnterBoardingResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetBoardingDetailsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBoardingDetailsReq GetBoardingDetailsReq;
        public GetBoardingDetailsRequest() {
        }
        public GetBoardingDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetBoardingDetailsReq GetBoardingDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBoardingDetailsReq = GetBoardingDetailsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetBoardingDetailsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBoardingDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBoardingDetailsResponseType GetBoardingDetailsResponse1;
        public GetBoardingDetailsResponse() {
        }
        public GetBoardingDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetBoardingDetailsResponseType GetBoardingDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBoardingDetailsResponse1 = GetBoardingDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBoardingDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBoardingDetailsRequestType GetBoardingDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBoardingDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBoardingDetailsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateMobilePaymentRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateMobilePaymentReq CreateMobilePaymentReq;
        public CreateMobilePaymentRequest() {
        }
        public CreateMobilePaymentRequest(CustomSecurityHeaderType RequesterCredentials, CreateMobilePaymentReq CreateMobilePaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateMobilePaymentReq = CreateMobilePaymentReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateMobilePaymentReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateMobilePaymentRequestType CreateMobilePaymentRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateMobilePaymentRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateMobilePaymentResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetMobileStatusRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetMobileStatusReq GetMobileStatusReq;
        public GetMobileStatusRequest() {
        }
        public GetMobileStatusRequest(CustomSecurityHeaderType RequesterCredentials, GetMobileStatusReq GetMobileStatusReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetMobileStatusReq = GetMobileStatusReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetMobileStatusResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMobileStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetMobileStatusResponseType GetMobileStatusResponse1;
        public GetMobileStatusResponse() {
        }
        public GetMobileStatusResponse(CustomSecurityHeaderType RequesterCredentials, GetMobileStatusResponseType GetMobileStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetMobileStatusResponse1 = GetMobileStatusResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetMobileStatusReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetMobileStatusRequestType GetMobileStatusRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetMobileStatusRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetMobileStatusResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetMobileCheckoutRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetMobileCheckoutReq SetMobileCheckoutReq;
        public SetMobileCheckoutRequest() {
        }
        public SetMobileCheckoutRequest(CustomSecurityHeaderType RequesterCredentials, SetMobileCheckoutReq SetMobileCheckoutReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetMobileCheckoutReq = SetMobileCheckoutReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetMobileCheckoutResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetMobileCheckoutResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetMobileCheckoutResponseType SetMobileCheckoutResponse1;
        public SetMobileCheckoutResponse() {
        }
        public SetMobileCheckoutResponse(CustomSecurityHeaderType RequesterCredentials, SetMobileCheckoutResponseType SetMobileCheckoutResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetMobileCheckoutResponse1 = SetMobileCheckoutResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetMobileCheckoutReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetMobileCheckoutRequestType SetMobileCheckoutRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetMobileCheckoutRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetMobileCheckoutResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoMobileCheckoutPaymentRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoMobileCheckoutPaymentReq DoMobileCheckoutPaymentReq;
        public DoMobileCheckoutPaymentRequest() {
        }
        public DoMobileCheckoutPaymentRequest(CustomSecurityHeaderType RequesterCredentials, DoMobileCheckoutPaymentReq DoMobileCheckoutPaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoMobileCheckoutPaymentReq = DoMobileCheckoutPaymentReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoMobileCheckoutPaymentResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoMobileCheckoutPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoMobileCheckoutPaymentResponseType DoMobileCheckoutPaymentResponse1;
        public DoMobileCheckoutPaymentResponse() {
        }
        public DoMobileCheckoutPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoMobileCheckoutPaymentResponseType DoMobileCheckoutPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoMobileCheckoutPaymentResponse1 = DoMobileCheckoutPaymentResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoMobileCheckoutPaymentReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoMobileCheckoutPaymentRequestType DoMobileCheckoutPaymentRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoMobileCheckoutPaymentRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoMobileCheckoutPaymentResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetBalanceRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public GetBalanceReq GetBalanceReq;
        public GetBalanceRequest() {
        }
        public GetBalanceRequest(CustomSecurityHeaderType RequesterCredentials, GetBalanceReq GetBalanceReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBalanceReq = GetBalanceReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetBalanceResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBalanceResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public GetBalanceResponseType GetBalanceResponse1;
        public GetBalanceResponse() {
        }
        public GetBalanceResponse(CustomSecurityHeaderType RequesterCredentials, GetBalanceResponseType GetBalanceResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBalanceResponse1 = GetBalanceResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBalanceReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBalanceRequestType GetBalanceRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBalanceRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBalanceResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPalDetailsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetPalDetailsReq GetPalDetailsReq;
        public GetPalDetailsRequest() {
        }
        public GetPalDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetPalDetailsReq GetPalDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetPalDetailsReq = GetPalDetailsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPalDetailsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPalDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetPalDetailsResponseType GetPalDetailsResponse1;
        public GetPalDetailsResponse() {
        }
        public GetPalDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetPalDetailsResponseType GetPalDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetPalDetailsResponse1 = GetPalDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetPalDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetPalDetailsRequestType GetPalDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetPalDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetPalDetailsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoExpressCheckoutPaymentRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoExpressCheckoutPaymentReq DoExpressCheckoutPaymentReq;
        public DoExpressCheckoutPaymentRequest() {
        }
        public DoExpressCheckoutPaymentRequest(CustomSecurityHeaderType RequesterCredentials, DoExpressCheckoutPaymentReq DoExpressCheckoutPaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoExpressCheckoutPaymentReq = DoExpressCheckoutPaymentReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoExpressCheckoutPaymentResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoExpressCheckoutPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoExpressCheckoutPaymentResponseType DoExpressCheckoutPaymentResponse1;
        public DoExpressCheckoutPaymentResponse() {
        }
        public DoExpressCheckoutPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoExpressCheckoutPaymentResponseType DoExpressCheckoutPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoExpressCheckoutPaymentResponse1 = DoExpressCheckoutPaymentResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoExpressCheckoutPaymentReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoExpressCheckoutPaymentRequestType DoExpressCheckoutPaymentRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoExpressCheckoutPaymentRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoExpressCheckoutPaymentResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoUATPExpressCheckoutPaymentRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPExpressCheckoutPaymentReq DoUATPExpressCheckoutPaymentReq;
        public DoUATPExpressCheckoutPaymentRequest() {
        }
        public DoUATPExpressCheckoutPaymentRequest(CustomSecurityHeaderType RequesterCredentials, DoUATPExpressCheckoutPaymentReq DoUATPExpressCheckoutPaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPExpressCheckoutPaymentReq = DoUATPExpressCheckoutPaymentReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoUATPExpressCheckoutPaymentResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoUATPExpressCheckoutPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPExpressCheckoutPaymentResponseType DoUATPExpressCheckoutPaymentResponse1;
        public DoUATPExpressCheckoutPaymentResponse() {
        }
        public DoUATPExpressCheckoutPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoUATPExpressCheckoutPaymentResponseType DoUATPExpressCheckoutPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPExpressCheckoutPaymentResponse1 = DoUATPExpressCheckoutPaymentResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoUATPExpressCheckoutPaymentReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPExpressCheckoutPaymentRequestType DoUATPExpressCheckoutPaymentRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoUATPExpressCheckoutPaymentRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoUATPExpressCheckoutPaymentResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetAuthFlowParamRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAuthFlowParamReq SetAuthFlowParamReq;
        public SetAuthFlowParamRequest() {
        }
        public SetAuthFlowParamRequest(CustomSecurityHeaderType RequesterCredentials, SetAuthFlowParamReq SetAuthFlowParamReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetAuthFlowParamReq = SetAuthFlowParamReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetAuthFlowParamResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAuthFlowParamResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAuthFlowParamResponseType SetAuthFlowParamResponse1;
        public SetAuthFlowParamResponse() {
        }
        public SetAuthFlowParamResponse(CustomSecurityHeaderType RequesterCredentials, SetAuthFlowParamResponseType SetAuthFlowParamResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetAuthFlowParamResponse1 = SetAuthFlowParamResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetAuthFlowParamReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAuthFlowParamRequestType SetAuthFlowParamRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetAuthFlowParamRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetAuthFlowParamResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAuthDetailsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAuthDetailsReq GetAuthDetailsReq;
        public GetAuthDetailsRequest() {
        }
        public GetAuthDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetAuthDetailsReq GetAuthDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetAuthDetailsReq = GetAuthDetailsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAuthDetailsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAuthDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAuthDetailsResponseType GetAuthDetailsResponse1;
        public GetAuthDetailsResponse() {
        }
        public GetAuthDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetAuthDetailsResponseType GetAuthDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetAuthDetailsResponse1 = GetAuthDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetAuthDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAuthDetailsRequestType GetAuthDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetAuthDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetAuthDetailsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetAccessPermissionsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAccessPermissionsReq SetAccessPermissionsReq;
        public SetAccessPermissionsRequest() {
        }
        public SetAccessPermissionsRequest(CustomSecurityHeaderType RequesterCredentials, SetAccessPermissionsReq SetAccessPermissionsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetAccessPermissionsReq = SetAccessPermissionsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetAccessPermissionsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAccessPermissionsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAccessPermissionsResponseType SetAccessPermissionsResponse1;
        public SetAccessPermissionsResponse() {
        }
        public SetAccessPermissionsResponse(CustomSecurityHeaderType RequesterCredentials, SetAccessPermissionsResponseType SetAccessPermissionsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetAccessPermissionsResponse1 = SetAccessPermissionsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetAccessPermissionsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAccessPermissionsRequestType SetAccessPermissionsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetAccessPermissionsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetAccessPermissionsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateAccessPermissionsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAccessPermissionsReq UpdateAccessPermissionsReq;
        public UpdateAccessPermissionsRequest() {
        }
        public UpdateAccessPermissionsRequest(CustomSecurityHeaderType RequesterCredentials, UpdateAccessPermissionsReq UpdateAccessPermissionsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAccessPermissionsReq = UpdateAccessPermissionsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateAccessPermissionsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAccessPermissionsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAccessPermissionsResponseType UpdateAccessPermissionsResponse1;
        public UpdateAccessPermissionsResponse() {
        }
        public UpdateAccessPermissionsResponse(CustomSecurityHeaderType RequesterCredentials, UpdateAccessPermissionsResponseType UpdateAccessPermissionsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAccessPermissionsResponse1 = UpdateAccessPermissionsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateAccessPermissionsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAccessPermissionsRequestType UpdateAccessPermissionsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateAccessPermissionsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateAccessPermissionsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAccessPermissionDetailsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAccessPermissionDetailsReq GetAccessPermissionDetailsReq;
        public GetAccessPermissionDetailsRequest() {
        }
        public GetAccessPermissionDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetAccessPermissionDetailsReq GetAccessPermissionDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetAccessPermissionDetailsReq = GetAccessPermissionDetailsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAccessPermissionDetailsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAccessPermissionDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAccessPermissionDetailsResponseType GetAccessPermissionDetailsResponse1;
        public GetAccessPermissionDetailsResponse() {
        }
        public GetAccessPermissionDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetAccessPermissionDetailsResponseType GetAccessPermissionDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetAccessPermissionDetailsResponse1 = GetAccessPermissionDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetAccessPermissionDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAccessPermissionDetailsRequestType GetAccessPermissionDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetAccessPermissionDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetAccessPermissionDetailsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIncentiveEvaluationRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetIncentiveEvaluationReq GetIncentiveEvaluationReq;
        public GetIncentiveEvaluationRequest() {
        }
        public GetIncentiveEvaluationRequest(CustomSecurityHeaderType RequesterCredentials, GetIncentiveEvaluationReq GetIncentiveEvaluationReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetIncentiveEvaluationReq = GetIncentiveEvaluationReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIncentiveEvaluationResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIncentiveEvaluationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetIncentiveEvaluationResponseType GetIncentiveEvaluationResponse1;
        public GetIncentiveEvaluationResponse() {
        }
        public GetIncentiveEvaluationResponse(CustomSecurityHeaderType RequesterCredentials, GetIncentiveEvaluationResponseType GetIncentiveEvaluationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetIncentiveEvaluationResponse1 = GetIncentiveEvaluationResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetIncentiveEvaluationReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetIncentiveEvaluationRequestType GetIncentiveEvaluationRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetIncentiveEvaluationRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetIncentiveEvaluationResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetExpressCheckoutRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetExpressCheckoutReq SetExpressCheckoutReq;
        public SetExpressCheckoutRequest() {
        }
        public SetExpressCheckoutRequest(CustomSecurityHeaderType RequesterCredentials, SetExpressCheckoutReq SetExpressCheckoutReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetExpressCheckoutReq = SetExpressCheckoutReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetExpressCheckoutResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetExpressCheckoutResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetExpressCheckoutResponseType SetExpressCheckoutResponse1;
        public SetExpressCheckoutResponse() {
        }
        public SetExpressCheckoutResponse(CustomSecurityHeaderType RequesterCredentials, SetExpressCheckoutResponseType SetExpressCheckoutResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetExpressCheckoutResponse1 = SetExpressCheckoutResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetExpressCheckoutReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetExpressCheckoutRequestType SetExpressCheckoutRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetExpressCheckoutRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetExpressCheckoutResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExecuteCheckoutOperationsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ExecuteCheckoutOperationsReq ExecuteCheckoutOperationsReq;
        public ExecuteCheckoutOperationsRequest() {
        }
        public ExecuteCheckoutOperationsRequest(CustomSecurityHeaderType RequesterCredentials, ExecuteCheckoutOperationsReq ExecuteCheckoutOperationsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ExecuteCheckoutOperationsReq = ExecuteCheckoutOperationsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExecuteCheckoutOperationsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ExecuteCheckoutOperationsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ExecuteCheckoutOperationsResponseType ExecuteCheckoutOperationsResponse1;
        public ExecuteCheckoutOperationsResponse() {
        }
        public ExecuteCheckoutOperationsResponse(CustomSecurityHeaderType RequesterCredentials, ExecuteCheckoutOperationsResponseType ExecuteCheckoutOperationsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ExecuteCheckoutOperationsResponse1 = ExecuteCheckoutOperationsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ExecuteCheckoutOperationsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ExecuteCheckoutOperationsRequestType ExecuteCheckoutOperationsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ExecuteCheckoutOperationsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ExecuteCheckoutOperationsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetExpressCheckoutDetailsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetExpressCheckoutDetailsReq GetExpressCheckoutDetailsReq;
        public GetExpressCheckoutDetailsRequest() {
        }
        public GetExpressCheckoutDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetExpressCheckoutDetailsReq GetExpressCheckoutDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetExpressCheckoutDetailsReq = GetExpressCheckoutDetailsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetExpressCheckoutDetailsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetExpressCheckoutDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetExpressCheckoutDetailsResponseType GetExpressCheckoutDetailsResponse1;
        public GetExpressCheckoutDetailsResponse() {
        }
        public GetExpressCheckoutDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetExpressCheckoutDetailsResponseType GetExpressCheckoutDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetExpressCheckoutDetailsResponse1 = GetExpressCheckoutDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetExpressCheckoutDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetExpressCheckoutDetailsRequestType GetExpressCheckoutDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetExpressCheckoutDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetExpressCheckoutDetailsResponseType : AbstractResponseType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoDirectPaymentReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoDirectPaymentRequestType DoDirectPaymentRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoDirectPaymentRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoDirectPaymentResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ManagePendingTransactionStatusRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManagePendingTransactionStatusReq ManagePendingTransactionStatusReq;
        public ManagePendingTransactionStatusRequest() {
        }
        public ManagePendingTransactionStatusRequest(CustomSecurityHeaderType RequesterCredentials, ManagePendingTransactionStatusReq ManagePendingTransactionStatusReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ManagePendingTransactionStatusReq = ManagePendingTransactionStatusReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ManagePendingTransactionStatusResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ManagePendingTransactionStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManagePendingTransactionStatusResponseType ManagePendingTransactionStatusResponse1;
        public ManagePendingTransactionStatusResponse() {
        }
        public ManagePendingTransactionStatusResponse(CustomSecurityHeaderType RequesterCredentials, ManagePendingTransactionStatusResponseType ManagePendingTransactionStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ManagePendingTransactionStatusResponse1 = ManagePendingTransactionStatusResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ManagePendingTransactionStatusReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManagePendingTransactionStatusRequestType ManagePendingTransactionStatusRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ManagePendingTransactionStatusRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ManagePendingTransactionStatusResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoCancelRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCancelReq DoCancelReq;
        public DoCancelRequest() {
        }
        public DoCancelRequest(CustomSecurityHeaderType RequesterCredentials, DoCancelReq DoCancelReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCancelReq = DoCancelReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoCancelResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoCancelResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCancelResponseType DoCancelResponse1;
        public DoCancelResponse() {
        }
        public DoCancelResponse(CustomSecurityHeaderType RequesterCredentials, DoCancelResponseType DoCancelResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCancelResponse1 = DoCancelResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoCancelReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCancelRequestType DoCancelRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoCancelRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoCancelResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoCaptureRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCaptureReq DoCaptureReq;
        public DoCaptureRequest() {
        }
        public DoCaptureRequest(CustomSecurityHeaderType RequesterCredentials, DoCaptureReq DoCaptureReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCaptureReq = DoCaptureReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoCaptureResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoCaptureResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCaptureResponseType DoCaptureResponse1;
        public DoCaptureResponse() {
        }
        public DoCaptureResponse(CustomSecurityHeaderType RequesterCredentials, DoCaptureResponseType DoCaptureResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCaptureResponse1 = DoCaptureResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoCaptureReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCaptureRequestType DoCaptureRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoCaptureRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoCaptureResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoReauthorizationRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReauthorizationReq DoReauthorizationReq;
        public DoReauthorizationRequest() {
        }
        public DoReauthorizationRequest(CustomSecurityHeaderType RequesterCredentials, DoReauthorizationReq DoReauthorizationReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReauthorizationReq = DoReauthorizationReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoReauthorizationResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoReauthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReauthorizationResponseType DoReauthorizationResponse1;
        public DoReauthorizationResponse() {
        }
        public DoReauthorizationResponse(CustomSecurityHeaderType RequesterCredentials, DoReauthorizationResponseType DoReauthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReauthorizationResponse1 = DoReauthorizationResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoReauthorizationReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReauthorizationRequestType DoReauthorizationRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoReauthorizationRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoReauthorizationResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoVoidRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoVoidReq DoVoidReq;
        public DoVoidRequest() {
        }
        public DoVoidRequest(CustomSecurityHeaderType RequesterCredentials, DoVoidReq DoVoidReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoVoidReq = DoVoidReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoVoidResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoVoidResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoVoidResponseType DoVoidResponse1;
        public DoVoidResponse() {
        }
        public DoVoidResponse(CustomSecurityHeaderType RequesterCredentials, DoVoidResponseType DoVoidResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoVoidResponse1 = DoVoidResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoVoidReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoVoidRequestType DoVoidRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoVoidRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoVoidResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoAuthorizationRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoAuthorizationReq DoAuthorizationReq;
        public DoAuthorizationRequest() {
        }
        public DoAuthorizationRequest(CustomSecurityHeaderType RequesterCredentials, DoAuthorizationReq DoAuthorizationReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoAuthorizationReq = DoAuthorizationReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoAuthorizationResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoAuthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoAuthorizationResponseType DoAuthorizationResponse1;
        public DoAuthorizationResponse() {
        }
        public DoAuthorizationResponse(CustomSecurityHeaderType RequesterCredentials, DoAuthorizationResponseType DoAuthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoAuthorizationResponse1 = DoAuthorizationResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoAuthorizationReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoAuthorizationRequestType DoAuthorizationRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoAuthorizationRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoAuthorizationResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateAuthorizationRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAuthorizationReq UpdateAuthorizationReq;
        public UpdateAuthorizationRequest() {
        }
        public UpdateAuthorizationRequest(CustomSecurityHeaderType RequesterCredentials, UpdateAuthorizationReq UpdateAuthorizationReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAuthorizationReq = UpdateAuthorizationReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateAuthorizationResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAuthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAuthorizationResponseType UpdateAuthorizationResponse1;
        public UpdateAuthorizationResponse() {
        }
        public UpdateAuthorizationResponse(CustomSecurityHeaderType RequesterCredentials, UpdateAuthorizationResponseType UpdateAuthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAuthorizationResponse1 = UpdateAuthorizationResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateAuthorizationReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAuthorizationRequestType UpdateAuthorizationRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateAuthorizationRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateAuthorizationResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetCustomerBillingAgreementRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetCustomerBillingAgreementReq SetCustomerBillingAgreementReq;
        public SetCustomerBillingAgreementRequest() {
        }
        public SetCustomerBillingAgreementRequest(CustomSecurityHeaderType RequesterCredentials, SetCustomerBillingAgreementReq SetCustomerBillingAgreementReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetCustomerBillingAgreementReq = SetCustomerBillingAgreementReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetCustomerBillingAgreementResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetCustomerBillingAgreementResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetCustomerBillingAgreementResponseType SetCustomerBillingAgreementResponse1;
        public SetCustomerBillingAgreementResponse() {
        }
        public SetCustomerBillingAgreementResponse(CustomSecurityHeaderType RequesterCredentials, SetCustomerBillingAgreementResponseType SetCustomerBillingAgreementResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetCustomerBillingAgreementResponse1 = SetCustomerBillingAgreementResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetCustomerBillingAgreementReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetCustomerBillingAgreementRequestType SetCustomerBillingAgreementRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetCustomerBillingAgreementRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetCustomerBillingAgreementResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetBillingAgreementCustomerDetailsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBillingAgreementCustomerDetailsReq GetBillingAgreementCustomerDetailsReq;
        public GetBillingAgreementCustomerDetailsRequest() {
        }
        public GetBillingAgreementCustomerDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetBillingAgreementCustomerDetailsReq GetBillingAgreementCustomerDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBillingAgreementCustomerDetailsReq = GetBillingAgreementCustomerDetailsReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBillingAgreementCustomerDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBillingAgreementCustomerDetailsRequestType GetBillingAgreementCustomerDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBillingAgreementCustomerDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBillingAgreementCustomerDetailsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateBillingAgreementRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateBillingAgreementReq CreateBillingAgreementReq;
        public CreateBillingAgreementRequest() {
        }
        public CreateBillingAgreementRequest(CustomSecurityHeaderType RequesterCredentials, CreateBillingAgreementReq CreateBillingAgreementReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateBillingAgreementReq = CreateBillingAgreementReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateBillingAgreementResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateBillingAgreementResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateBillingAgreementResponseType CreateBillingAgreementResponse1;
        public CreateBillingAgreementResponse() {
        }
        public CreateBillingAgreementResponse(CustomSecurityHeaderType RequesterCredentials, CreateBillingAgreementResponseType CreateBillingAgreementResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateBillingAgreementResponse1 = CreateBillingAgreementResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateBillingAgreementReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateBillingAgreementRequestType CreateBillingAgreementRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateBillingAgreementRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateBillingAgreementResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoReferenceTransactionResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoReferenceTransactionResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReferenceTransactionResponseType DoReferenceTransactionResponse1;
        public DoReferenceTransactionResponse() {
        }
        public DoReferenceTransactionResponse(CustomSecurityHeaderType RequesterCredentials, DoReferenceTransactionResponseType DoReferenceTransactionResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReferenceTransactionResponse1 = DoReferenceTransactionResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoReferenceTransactionReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReferenceTransactionRequestType DoReferenceTransactionRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoReferenceTransactionRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoReferenceTransactionResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoNonReferencedCreditRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoNonReferencedCreditReq DoNonReferencedCreditReq;
        public DoNonReferencedCreditRequest() {
        }
        public DoNonReferencedCreditRequest(CustomSecurityHeaderType RequesterCredentials, DoNonReferencedCreditReq DoNonReferencedCreditReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoNonReferencedCreditReq = DoNonReferencedCreditReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoNonReferencedCreditResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoNonReferencedCreditResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoNonReferencedCreditResponseType DoNonReferencedCreditResponse1;
        public DoNonReferencedCreditResponse() {
        }
        public DoNonReferencedCreditResponse(CustomSecurityHeaderType RequesterCredentials, DoNonReferencedCreditResponseType DoNonReferencedCreditResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoNonReferencedCreditResponse1 = DoNonReferencedCreditResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoNonReferencedCreditReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoNonReferencedCreditRequestType DoNonReferencedCreditRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoNonReferencedCreditRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoNonReferencedCreditResponseType : AbstractResponseType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoUATPAuthorizationReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPAuthorizationRequestType DoUATPAuthorizationRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoUATPAuthorizationRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoUATPAuthorizationResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateRecurringPaymentsProfileResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateRecurringPaymentsProfileResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateRecurringPaymentsProfileResponseType CreateRecurringPaymentsProfileResponse1;
        public CreateRecurringPaymentsProfileResponse() {
        }
        public CreateRecurringPaymentsProfileResponse(CustomSecurityHeaderType RequesterCredentials, CreateRecurringPaymentsProfileResponseType CreateRecurringPaymentsProfileResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateRecurringPaymentsProfileResponse1 = CreateRecurringPaymentsProfileResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateRecurringPaymentsProfileReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateRecurringPaymentsProfileRequestType CreateRecurringPaymentsProfileRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateRecurringPaymentsProfileRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CreateRecurringPaymentsProfileResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetRecurringPaymentsProfileDetailsRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetRecurringPaymentsProfileDetailsReq GetRecurringPaymentsProfileDetailsReq;
        public GetRecurringPaymentsProfileDetailsRequest() {
        }
        public GetRecurringPaymentsProfileDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetRecurringPaymentsProfileDetailsReq GetRecurringPaymentsProfileDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetRecurringPaymentsProfileDetailsReq = GetRecurringPaymentsProfileDetailsReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetRecurringPaymentsProfileDetailsResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecurringPaymentsProfileDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetRecurringPaymentsProfileDetailsResponseType GetRecurringPaymentsProfileDetailsResponse1;
        public GetRecurringPaymentsProfileDetailsResponse() {
        }
        public GetRecurringPaymentsProfileDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetRecurringPaymentsProfileDetailsResponseType GetRecurringPaymentsProfileDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetRecurringPaymentsProfileDetailsResponse1 = GetRecurringPaymentsProfileDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetRecurringPaymentsProfileDetailsReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetRecurringPaymentsProfileDetailsRequestType GetRecurringPaymentsProfileDetailsRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetRecurringPaymentsProfileDetailsRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetRecurringPaymentsProfileDetailsResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ManageRecurringPaymentsProfileStatusRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManageRecurringPaymentsProfileStatusReq ManageRecurringPaymentsProfileStatusReq;
        public ManageRecurringPaymentsProfileStatusRequest() {
        }
        public ManageRecurringPaymentsProfileStatusRequest(CustomSecurityHeaderType RequesterCredentials, ManageRecurringPaymentsProfileStatusReq ManageRecurringPaymentsProfileStatusReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ManageRecurringPaymentsProfileStatusReq = ManageRecurringPaymentsProfileStatusReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ManageRecurringPaymentsProfileStatusReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManageRecurringPaymentsProfileStatusRequestType ManageRecurringPaymentsProfileStatusRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ManageRecurringPaymentsProfileStatusRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ManageRecurringPaymentsProfileStatusResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BillOutstandingAmountRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillOutstandingAmountReq BillOutstandingAmountReq;
        public BillOutstandingAmountRequest() {
        }
        public BillOutstandingAmountRequest(CustomSecurityHeaderType RequesterCredentials, BillOutstandingAmountReq BillOutstandingAmountReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillOutstandingAmountReq = BillOutstandingAmountReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BillOutstandingAmountResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BillOutstandingAmountResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillOutstandingAmountResponseType BillOutstandingAmountResponse1;
        public BillOutstandingAmountResponse() {
        }
        public BillOutstandingAmountResponse(CustomSecurityHeaderType RequesterCredentials, BillOutstandingAmountResponseType BillOutstandingAmountResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillOutstandingAmountResponse1 = BillOutstandingAmountResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BillOutstandingAmountReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillOutstandingAmountRequestType BillOutstandingAmountRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BillOutstandingAmountRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BillOutstandingAmountResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateRecurringPaymentsProfileRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateRecurringPaymentsProfileReq UpdateRecurringPaymentsProfileReq;
        public UpdateRecurringPaymentsProfileRequest() {
        }
        public UpdateRecurringPaymentsProfileRequest(CustomSecurityHeaderType RequesterCredentials, UpdateRecurringPaymentsProfileReq UpdateRecurringPaymentsProfileReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateRecurringPaymentsProfileReq = UpdateRecurringPaymentsProfileReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateRecurringPaymentsProfileResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateRecurringPaymentsProfileResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateRecurringPaymentsProfileResponseType UpdateRecurringPaymentsProfileResponse1;
        public UpdateRecurringPaymentsProfileResponse() {
        }
        public UpdateRecurringPaymentsProfileResponse(CustomSecurityHeaderType RequesterCredentials, UpdateRecurringPaymentsProfileResponseType UpdateRecurringPaymentsProfileResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateRecurringPaymentsProfileResponse1 = UpdateRecurringPaymentsProfileResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateRecurringPaymentsProfileReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateRecurringPaymentsProfileRequestType UpdateRecurringPaymentsProfileRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateRecurringPaymentsProfileRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class UpdateRecurringPaymentsProfileResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReverseTransactionRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ReverseTransactionReq ReverseTransactionReq;
        public ReverseTransactionRequest() {
        }
        public ReverseTransactionRequest(CustomSecurityHeaderType RequesterCredentials, ReverseTransactionReq ReverseTransactionReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ReverseTransactionReq = ReverseTransactionReq;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReverseTransactionResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReverseTransactionResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ReverseTransactionResponseType ReverseTransactionResponse1;
        public ReverseTransactionResponse() {
        }
        public ReverseTransactionResponse(CustomSecurityHeaderType RequesterCredentials, ReverseTransactionResponseType ReverseTransactionResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ReverseTransactionResponse1 = ReverseTransactionResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ReverseTransactionReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ReverseTransactionRequestType ReverseTransactionRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ReverseTransactionRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ReverseTransactionResponseType : AbstractResponseType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExternalRememberMeOptOutRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ExternalRememberMeOptOutReq ExternalRememberMeOptOutReq;
        public ExternalRememberMeOptOutRequest() {
        }
        public ExternalRememberMeOptOutRequest(CustomSecurityHeaderType RequesterCredentials, ExternalRememberMeOptOutReq ExternalRememberMeOptOutReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ExternalRememberMeOptOutReq = ExternalRememberMeOptOutReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ExternalRememberMeOptOutReq {
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ExternalRememberMeOptOutRequestType ExternalRememberMeOptOutRequest;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ExternalRememberMeOptOutRequestType : AbstractRequestType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class ExternalRememberMeOptOutResponseType : AbstractResponseType {
    }

}
#pragma warning restore 1591
