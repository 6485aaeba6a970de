namespace VELSAFEN.Web.Scraper.PayPalService {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PayPalAPIInterfaceClient : System.ServiceModel.ClientBase<PayPalAPIInterface>, PayPalAPIInterface {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIInterfaceClient() {
            RuntimeSupport.ModuleInitializer.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
            RuntimeSupport.ModuleInitializer.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            RuntimeSupport.ModuleInitializer.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            RuntimeSupport.ModuleInitializer.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PayPalAPIInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
            RuntimeSupport.ModuleInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefundTransactionResponse PayPalAPIInterface.RefundTransaction(RefundTransactionRequest request) {
            return base.Channel.RefundTransaction(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RefundTransactionResponseType RefundTransaction(ref CustomSecurityHeaderType RequesterCredentials, RefundTransactionReq RefundTransactionReq) {
            RefundTransactionRequest inValue = new RefundTransactionRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.RefundTransactionReq = RefundTransactionReq;
            RefundTransactionResponse retVal = ((PayPalAPIInterface)(this)).RefundTransaction(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.RefundTransactionResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InitiateRecoupResponse PayPalAPIInterface.InitiateRecoup(InitiateRecoupRequest request) {
            return base.Channel.InitiateRecoup(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InitiateRecoupResponseType InitiateRecoup(ref CustomSecurityHeaderType RequesterCredentials, InitiateRecoupReq InitiateRecoupReq) {
            InitiateRecoupRequest inValue = new InitiateRecoupRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.InitiateRecoupReq = InitiateRecoupReq;
            InitiateRecoupResponse retVal = ((PayPalAPIInterface)(this)).InitiateRecoup(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.InitiateRecoupResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CompleteRecoupResponse PayPalAPIInterface.CompleteRecoup(CompleteRecoupRequest request) {
            return base.Channel.CompleteRecoup(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CompleteRecoupResponseType CompleteRecoup(ref CustomSecurityHeaderType RequesterCredentials, CompleteRecoupReq CompleteRecoupReq) {
            CompleteRecoupRequest inValue = new CompleteRecoupRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.CompleteRecoupReq = CompleteRecoupReq;
            CompleteRecoupResponse retVal = ((PayPalAPIInterface)(this)).CompleteRecoup(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.CompleteRecoupResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CancelRecoupResponse PayPalAPIInterface.CancelRecoup(CancelRecoupRequest request) {
            return base.Channel.CancelRecoup(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CancelRecoupResponseType CancelRecoup(ref CustomSecurityHeaderType RequesterCredentials, CancelRecoupReq CancelRecoupReq) {
            CancelRecoupRequest inValue = new CancelRecoupRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.CancelRecoupReq = CancelRecoupReq;
            CancelRecoupResponse retVal = ((PayPalAPIInterface)(this)).CancelRecoup(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.CancelRecoupResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransactionDetailsResponse PayPalAPIInterface.GetTransactionDetails(GetTransactionDetailsRequest request) {
            return base.Channel.GetTransactionDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetTransactionDetailsResponseType GetTransactionDetails(ref CustomSecurityHeaderType RequesterCredentials, GetTransactionDetailsReq GetTransactionDetailsReq) {
            GetTransactionDetailsRequest inValue = new GetTransactionDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetTransactionDetailsReq = GetTransactionDetailsReq;
            GetTransactionDetailsResponse retVal = ((PayPalAPIInterface)(this)).GetTransactionDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetTransactionDetailsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BMCreateButtonResponse PayPalAPIInterface.BMCreateButton(BMCreateButtonRequest request) {
            return base.Channel.BMCreateButton(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BMCreateButtonResponseType BMCreateButton(ref CustomSecurityHeaderType RequesterCredentials, BMCreateButtonReq BMCreateButtonReq) {
            BMCreateButtonRequest inValue = new BMCreateButtonRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BMCreateButtonReq = BMCreateButtonReq;
            BMCreateButtonResponse retVal = ((PayPalAPIInterface)(this)).BMCreateButton(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BMCreateButtonResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BMUpdateButtonResponse PayPalAPIInterface.BMUpdateButton(BMUpdateButtonRequest request) {
            return base.Channel.BMUpdateButton(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BMUpdateButtonResponseType BMUpdateButton(ref CustomSecurityHeaderType RequesterCredentials, BMUpdateButtonReq BMUpdateButtonReq) {
            BMUpdateButtonRequest inValue = new BMUpdateButtonRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BMUpdateButtonReq = BMUpdateButtonReq;
            BMUpdateButtonResponse retVal = ((PayPalAPIInterface)(this)).BMUpdateButton(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BMUpdateButtonResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BMManageButtonStatusResponse PayPalAPIInterface.BMManageButtonStatus(BMManageButtonStatusRequest request) {
            return base.Channel.BMManageButtonStatus(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BMManageButtonStatusResponseType BMManageButtonStatus(ref CustomSecurityHeaderType RequesterCredentials, BMManageButtonStatusReq BMManageButtonStatusReq) {
            BMManageButtonStatusRequest inValue = new BMManageButtonStatusRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BMManageButtonStatusReq = BMManageButtonStatusReq;
            BMManageButtonStatusResponse retVal = ((PayPalAPIInterface)(this)).BMManageButtonStatus(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BMManageButtonStatusResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BMGetButtonDetailsResponse PayPalAPIInterface.BMGetButtonDetails(BMGetButtonDetailsRequest request) {
            return base.Channel.BMGetButtonDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BMGetButtonDetailsResponseType BMGetButtonDetails(ref CustomSecurityHeaderType RequesterCredentials, BMGetButtonDetailsReq BMGetButtonDetailsReq) {
            BMGetButtonDetailsRequest inValue = new BMGetButtonDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BMGetButtonDetailsReq = BMGetButtonDetailsReq;
            BMGetButtonDetailsResponse retVal = ((PayPalAPIInterface)(this)).BMGetButtonDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BMGetButtonDetailsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BMSetInventoryResponse PayPalAPIInterface.BMSetInventory(BMSetInventoryRequest request) {
            return base.Channel.BMSetInventory(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BMSetInventoryResponseType BMSetInventory(ref CustomSecurityHeaderType RequesterCredentials, BMSetInventoryReq BMSetInventoryReq) {
            BMSetInventoryRequest inValue = new BMSetInventoryRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BMSetInventoryReq = BMSetInventoryReq;
            BMSetInventoryResponse retVal = ((PayPalAPIInterface)(this)).BMSetInventory(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BMSetInventoryResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BMGetInventoryResponse PayPalAPIInterface.BMGetInventory(BMGetInventoryRequest request) {
            return base.Channel.BMGetInventory(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BMGetInventoryResponseType BMGetInventory(ref CustomSecurityHeaderType RequesterCredentials, BMGetInventoryReq BMGetInventoryReq) {
            BMGetInventoryRequest inValue = new BMGetInventoryRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BMGetInventoryReq = BMGetInventoryReq;
            BMGetInventoryResponse retVal = ((PayPalAPIInterface)(this)).BMGetInventory(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BMGetInventoryResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BMButtonSearchResponse PayPalAPIInterface.BMButtonSearch(BMButtonSearchRequest request) {
            return base.Channel.BMButtonSearch(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BMButtonSearchResponseType BMButtonSearch(ref CustomSecurityHeaderType RequesterCredentials, BMButtonSearchReq BMButtonSearchReq) {
            BMButtonSearchRequest inValue = new BMButtonSearchRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BMButtonSearchReq = BMButtonSearchReq;
            BMButtonSearchResponse retVal = ((PayPalAPIInterface)(this)).BMButtonSearch(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BMButtonSearchResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BillUserResponse PayPalAPIInterface.BillUser(BillUserRequest request) {
            return base.Channel.BillUser(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BillUserResponseType BillUser(ref CustomSecurityHeaderType RequesterCredentials, BillUserReq BillUserReq) {
            BillUserRequest inValue = new BillUserRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BillUserReq = BillUserReq;
            BillUserResponse retVal = ((PayPalAPIInterface)(this)).BillUser(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BillUserResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransactionSearchResponse PayPalAPIInterface.TransactionSearch(TransactionSearchRequest request) {
            return base.Channel.TransactionSearch(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TransactionSearchResponseType TransactionSearch(ref CustomSecurityHeaderType RequesterCredentials, TransactionSearchReq TransactionSearchReq) {
            TransactionSearchRequest inValue = new TransactionSearchRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.TransactionSearchReq = TransactionSearchReq;
            TransactionSearchResponse retVal = ((PayPalAPIInterface)(this)).TransactionSearch(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.TransactionSearchResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MassPayResponse PayPalAPIInterface.MassPay(MassPayRequest request) {
            return base.Channel.MassPay(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MassPayResponseType MassPay(ref CustomSecurityHeaderType RequesterCredentials, MassPayReq MassPayReq) {
            MassPayRequest inValue = new MassPayRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.MassPayReq = MassPayReq;
            MassPayResponse retVal = ((PayPalAPIInterface)(this)).MassPay(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.MassPayResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BillAgreementUpdateResponse PayPalAPIInterface.BillAgreementUpdate(BillAgreementUpdateRequest request) {
            return base.Channel.BillAgreementUpdate(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BAUpdateResponseType BillAgreementUpdate(ref CustomSecurityHeaderType RequesterCredentials, BillAgreementUpdateReq BillAgreementUpdateReq) {
            BillAgreementUpdateRequest inValue = new BillAgreementUpdateRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.BillAgreementUpdateReq = BillAgreementUpdateReq;
            BillAgreementUpdateResponse retVal = ((PayPalAPIInterface)(this)).BillAgreementUpdate(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.BAUpdateResponse;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddressVerifyResponse PayPalAPIInterface.AddressVerify(AddressVerifyRequest request) {
            return base.Channel.AddressVerify(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AddressVerifyResponseType AddressVerify(ref CustomSecurityHeaderType RequesterCredentials, AddressVerifyReq AddressVerifyReq) {
            AddressVerifyRequest inValue = new AddressVerifyRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.AddressVerifyReq = AddressVerifyReq;
            AddressVerifyResponse retVal = ((PayPalAPIInterface)(this)).AddressVerify(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.AddressVerifyResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnterBoardingResponse PayPalAPIInterface.EnterBoarding(EnterBoardingRequest request) {
            return base.Channel.EnterBoarding(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EnterBoardingResponseType EnterBoarding(ref CustomSecurityHeaderType RequesterCredentials, EnterBoardingReq EnterBoardingReq) {
            EnterBoardingRequest inValue = new EnterBoardingRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.EnterBoardingReq = EnterBoardingReq;
            EnterBoardingResponse retVal = ((PayPalAPIInterface)(this)).EnterBoarding(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.EnterBoardingResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBoardingDetailsResponse PayPalAPIInterface.GetBoardingDetails(GetBoardingDetailsRequest request) {
            return base.Channel.GetBoardingDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetBoardingDetailsResponseType GetBoardingDetails(ref CustomSecurityHeaderType RequesterCredentials, GetBoardingDetailsReq GetBoardingDetailsReq) {
            GetBoardingDetailsRequest inValue = new GetBoardingDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetBoardingDetailsReq = GetBoardingDetailsReq;
            GetBoardingDetailsResponse retVal = ((PayPalAPIInterface)(this)).GetBoardingDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetBoardingDetailsResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMobilePaymentResponse PayPalAPIInterface.CreateMobilePayment(CreateMobilePaymentRequest request) {
            return base.Channel.CreateMobilePayment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateMobilePaymentResponseType CreateMobilePayment(ref CustomSecurityHeaderType RequesterCredentials, CreateMobilePaymentReq CreateMobilePaymentReq) {
            CreateMobilePaymentRequest inValue = new CreateMobilePaymentRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.CreateMobilePaymentReq = CreateMobilePaymentReq;
            CreateMobilePaymentResponse retVal = ((PayPalAPIInterface)(this)).CreateMobilePayment(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.CreateMobilePaymentResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMobileStatusResponse PayPalAPIInterface.GetMobileStatus(GetMobileStatusRequest request) {
            return base.Channel.GetMobileStatus(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetMobileStatusResponseType GetMobileStatus(ref CustomSecurityHeaderType RequesterCredentials, GetMobileStatusReq GetMobileStatusReq) {
            GetMobileStatusRequest inValue = new GetMobileStatusRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetMobileStatusReq = GetMobileStatusReq;
            GetMobileStatusResponse retVal = ((PayPalAPIInterface)(this)).GetMobileStatus(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetMobileStatusResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetMobileCheckoutResponse PayPalAPIInterface.SetMobileCheckout(SetMobileCheckoutRequest request) {
            return base.Channel.SetMobileCheckout(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SetMobileCheckoutResponseType SetMobileCheckout(ref CustomSecurityHeaderType RequesterCredentials, SetMobileCheckoutReq SetMobileCheckoutReq) {
            SetMobileCheckoutRequest inValue = new SetMobileCheckoutRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.SetMobileCheckoutReq = SetMobileCheckoutReq;
            SetMobileCheckoutResponse retVal = ((PayPalAPIInterface)(this)).SetMobileCheckout(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.SetMobileCheckoutResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoMobileCheckoutPaymentResponse PayPalAPIInterface.DoMobileCheckoutPayment(DoMobileCheckoutPaymentRequest request) {
            return base.Channel.DoMobileCheckoutPayment(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DoMobileCheckoutPaymentResponseType DoMobileCheckoutPayment(ref CustomSecurityHeaderType RequesterCredentials, DoMobileCheckoutPaymentReq DoMobileCheckoutPaymentReq) {
            DoMobileCheckoutPaymentRequest inValue = new DoMobileCheckoutPaymentRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.DoMobileCheckoutPaymentReq = DoMobileCheckoutPaymentReq;
            DoMobileCheckoutPaymentResponse retVal = ((PayPalAPIInterface)(this)).DoMobileCheckoutPayment(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.DoMobileCheckoutPaymentResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBalanceResponse PayPalAPIInterface.GetBalance(GetBalanceRequest request) {
            return base.Channel.GetBalance(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetBalanceResponseType GetBalance(ref CustomSecurityHeaderType RequesterCredentials, GetBalanceReq GetBalanceReq) {
            GetBalanceRequest inValue = new GetBalanceRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetBalanceReq = GetBalanceReq;
            GetBalanceResponse retVal = ((PayPalAPIInterface)(this)).GetBalance(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetBalanceResponse1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPalDetailsResponse PayPalAPIInterface.GetPalDetails(GetPalDetailsRequest request) {
            return base.Channel.GetPalDetails(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetPalDetailsResponseType GetPalDetails(ref CustomSecurityHeaderType RequesterCredentials, GetPalDetailsReq GetPalDetailsReq) {
            GetPalDetailsRequest inValue = new GetPalDetailsRequest();
            inValue.RequesterCredentials = RequesterCredentials;
            inValue.GetPalDetailsReq = GetPalDetailsReq;
            GetPalDetailsResponse retVal = ((PayPalAPIInterface)(this)).GetPalDetails(inValue);
            RequesterCredentials = retVal.RequesterCredentials;
            return retVal.GetPalDetailsResponse1;
        }
    }
}
