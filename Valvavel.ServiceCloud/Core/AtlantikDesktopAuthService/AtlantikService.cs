namespace Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class loginWithCertResponse {
        
        private string ssoTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ssoToken {
            get {
                return this.ssoTokenField;
            }
            set {
                this.ssoTokenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class requestRegistrationResponse {
        
        private byte[] certificateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] Certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class updateDesktopInformationResponse {
        
        private System.DateTime realInstallationDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime realInstallationDate {
            get {
                return this.realInstallationDateField;
            }
            set {
                this.realInstallationDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class logoutResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class checkHardwareHashRequest {
        
        private string ssoTokenField;
        
        private string serialNumberField;
        
        private string basedSerialNumberField;
        
        private string hardwareHashField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ssoToken {
            get {
                return this.ssoTokenField;
            }
            set {
                this.ssoTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string basedSerialNumber {
            get {
                return this.basedSerialNumberField;
            }
            set {
                this.basedSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hardwareHash {
            get {
                return this.hardwareHashField;
            }
            set {
                this.hardwareHashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class checkHardwareHashResponse1 {
        
        private checkHardwareHashResponse checkHardwareHashResponseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public checkHardwareHashResponse checkHardwareHashResponse {
            get {
                return this.checkHardwareHashResponseField;
            }
            set {
                this.checkHardwareHashResponseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", IncludeInSchema=false)]
    public enum hardwareCheck {
        
        ok,
        
        changed,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class resendActivationEmailRequest {
        
        private string productMaterialNoField;
        
        private string serialNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productMaterialNo {
            get {
                return this.productMaterialNoField;
            }
            set {
                this.productMaterialNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class resendActivationEmailResponse1 {
        
        private resendActivationEmailResponse resendActivationEmailResponseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public resendActivationEmailResponse resendActivationEmailResponse {
            get {
                return this.resendActivationEmailResponseField;
            }
            set {
                this.resendActivationEmailResponseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", IncludeInSchema=false)]
    public enum activationState {
        
        WAITING_ACTIVATION,
        
        PRODUCT_MISMATCH,
        
        ALREADY_ACTIVATED,
        
        TOO_MANY_ACTIVATIONS,
        
        TOO_MANY_ACTIVATIONS_THIS_DAY,
        
        OK,
        
        ARTICLE_NOT_FOUND,
        
        SERIAL_NO_NOT_FOUND,
        
        SERIAL_NO_MISMATCH,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class resendActivationEmailResponse {
        
        private activationState activationStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public activationState activationState {
            get {
                return this.activationStateField;
            }
            set {
                this.activationStateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class isTokenValidResponse {
        
        private bool validField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class retrieveDesktopInformationResponse {
        
        private System.DateTime serialNoRegDateField;
        
        private System.DateTime installationDateField;
        
        private string productField;
        
        private string guidField;
        
        private string productVersionField;
        
        private string productMaterialNumberField;
        
        private string hardwareHashField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime serialNoRegDate {
            get {
                return this.serialNoRegDateField;
            }
            set {
                this.serialNoRegDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime installationDate {
            get {
                return this.installationDateField;
            }
            set {
                this.installationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productVersion {
            get {
                return this.productVersionField;
            }
            set {
                this.productVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productMaterialNumber {
            get {
                return this.productMaterialNumberField;
            }
            set {
                this.productMaterialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hardwareHash {
            get {
                return this.hardwareHashField;
            }
            set {
                this.hardwareHashField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AtlantikDesktopAuthService.DesktopAuthPortType")]
    public interface DesktopAuthPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        loginWithCertResponse loginWithCert(loginWithCertRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginloginWithCert(loginWithCertRequest request, System.AsyncCallback callback, object asyncState);
        
        loginWithCertResponse EndloginWithCert(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        requestRegistrationResponse requestRegistration(requestRegistrationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginrequestRegistration(requestRegistrationRequest request, System.AsyncCallback callback, object asyncState);
        
        requestRegistrationResponse EndrequestRegistration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        updateDesktopInformationResponse updateDesktopInformation(updateDesktopInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginupdateDesktopInformation(updateDesktopInformationRequest request, System.AsyncCallback callback, object asyncState);
        
        updateDesktopInformationResponse EndupdateDesktopInformation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        logoutResponse logout(logoutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult Beginlogout(logoutRequest request, System.AsyncCallback callback, object asyncState);
        
        logoutResponse Endlogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        checkHardwareHashResponse1 checkHardwareHash(checkHardwareHashRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BegincheckHardwareHash(checkHardwareHashRequest1 request, System.AsyncCallback callback, object asyncState);
        
        checkHardwareHashResponse1 EndcheckHardwareHash(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        resendActivationEmailResponse1 resendActivationEmail(resendActivationEmailRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginresendActivationEmail(resendActivationEmailRequest1 request, System.AsyncCallback callback, object asyncState);
        
        resendActivationEmailResponse1 EndresendActivationEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        loginWithCertResponse loginWithUser(loginWithUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginloginWithUser(loginWithUserRequest request, System.AsyncCallback callback, object asyncState);
        
        loginWithCertResponse EndloginWithUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        isTokenValidResponse isTokenValid(isTokenValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginisTokenValid(isTokenValidRequest request, System.AsyncCallback callback, object asyncState);
        
        isTokenValidResponse EndisTokenValid(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        retrieveDesktopInformationResponse retrieveDesktopInformation(retrieveDesktopInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*", AsyncPattern=true)]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginretrieveDesktopInformation(retrieveDesktopInformationRequest request, System.AsyncCallback callback, object asyncState);
        
        retrieveDesktopInformationResponse EndretrieveDesktopInformation(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class loginWithCertRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] cert;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string guid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string product;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string components;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productMaterialNo;
        
        public loginWithCertRequest() {
        }
        
        public loginWithCertRequest(byte[] cert, string guid, string product, string version, string components, string productMaterialNo) {
            this.cert = cert;
            this.guid = guid;
            this.product = product;
            this.version = version;
            this.components = components;
            this.productMaterialNo = productMaterialNo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class requestRegistrationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] Input;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] Modulus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] Exponent;
        
        public requestRegistrationRequest() {
        }
        
        public requestRegistrationRequest(byte[] Message, byte[] Input, byte[] Modulus, byte[] Exponent) {
            this.Message = Message;
            this.Input = Input;
            this.Modulus = Modulus;
            this.Exponent = Exponent;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updateDesktopInformationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ssoToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serialNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hardwareHash;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime installationDate;
        
        public updateDesktopInformationRequest() {
        }
        
        public updateDesktopInformationRequest(string ssoToken, string serialNumber, string hardwareHash, System.DateTime installationDate) {
            this.ssoToken = ssoToken;
            this.serialNumber = serialNumber;
            this.hardwareHash = hardwareHash;
            this.installationDate = installationDate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class logoutRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ssoToken;
        
        public logoutRequest() {
        }
        
        public logoutRequest(string ssoToken) {
            this.ssoToken = ssoToken;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class checkHardwareHashRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public checkHardwareHashRequest checkHardwareHashRequest;
        
        public checkHardwareHashRequest1() {
        }
        
        public checkHardwareHashRequest1(checkHardwareHashRequest checkHardwareHashRequest) {
            this.checkHardwareHashRequest = checkHardwareHashRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class resendActivationEmailRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public resendActivationEmailRequest resendActivationEmailRequest;
        
        public resendActivationEmailRequest1() {
        }
        
        public resendActivationEmailRequest1(resendActivationEmailRequest resendActivationEmailRequest) {
            this.resendActivationEmailRequest = resendActivationEmailRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class loginWithUserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string certificateToken;
        
        public loginWithUserRequest() {
        }
        
        public loginWithUserRequest(string email, string password, string certificateToken) {
            this.email = email;
            this.password = password;
            this.certificateToken = certificateToken;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class isTokenValidRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ssoToken;
        
        public isTokenValidRequest() {
        }
        
        public isTokenValidRequest(string ssoToken) {
            this.ssoToken = ssoToken;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class retrieveDesktopInformationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ssoToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://interfaces.telrotia.sdd.atlantik.valvavel.de/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serialNumber;
        
        public retrieveDesktopInformationRequest() {
        }
        
        public retrieveDesktopInformationRequest(string ssoToken, string serialNumber) {
            this.ssoToken = ssoToken;
            this.serialNumber = serialNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DesktopAuthPortTypeClient : System.ServiceModel.ClientBase<AtlantikDesktopAuthService.DesktopAuthPortType>, AtlantikDesktopAuthService.DesktopAuthPortType {
        
        private BeginOperationDelegate onBeginloginWithCertDelegate;
        
        private EndOperationDelegate onEndloginWithCertDelegate;
        
        private System.Threading.SendOrPostCallback onloginWithCertCompletedDelegate;
        
        private BeginOperationDelegate onBeginrequestRegistrationDelegate;
        
        private EndOperationDelegate onEndrequestRegistrationDelegate;
        
        private System.Threading.SendOrPostCallback onrequestRegistrationCompletedDelegate;
        
        private BeginOperationDelegate onBeginupdateDesktopInformationDelegate;
        
        private EndOperationDelegate onEndupdateDesktopInformationDelegate;
        
        private System.Threading.SendOrPostCallback onupdateDesktopInformationCompletedDelegate;
        
        private BeginOperationDelegate onBeginlogoutDelegate;
        
        private EndOperationDelegate onEndlogoutDelegate;
        
        private System.Threading.SendOrPostCallback onlogoutCompletedDelegate;
        
        private BeginOperationDelegate onBegincheckHardwareHashDelegate;
        
        private EndOperationDelegate onEndcheckHardwareHashDelegate;
        
        private System.Threading.SendOrPostCallback oncheckHardwareHashCompletedDelegate;
        
        private BeginOperationDelegate onBeginresendActivationEmailDelegate;
        
        private EndOperationDelegate onEndresendActivationEmailDelegate;
        
        private System.Threading.SendOrPostCallback onresendActivationEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginloginWithUserDelegate;
        
        private EndOperationDelegate onEndloginWithUserDelegate;
        
        private System.Threading.SendOrPostCallback onloginWithUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginisTokenValidDelegate;
        
        private EndOperationDelegate onEndisTokenValidDelegate;
        
        private System.Threading.SendOrPostCallback onisTokenValidCompletedDelegate;
        
        private BeginOperationDelegate onBeginretrieveDesktopInformationDelegate;
        
        private EndOperationDelegate onEndretrieveDesktopInformationDelegate;
        
        private System.Threading.SendOrPostCallback onretrieveDesktopInformationCompletedDelegate;
        
        public DesktopAuthPortTypeClient() {
        }
        
        public DesktopAuthPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DesktopAuthPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DesktopAuthPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DesktopAuthPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<loginWithCertCompletedEventArgs> loginWithCertCompleted;
        
        public event System.EventHandler<requestRegistrationCompletedEventArgs> requestRegistrationCompleted;
        
        public event System.EventHandler<updateDesktopInformationCompletedEventArgs> updateDesktopInformationCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logoutCompleted;
        
        public event System.EventHandler<checkHardwareHashCompletedEventArgs> checkHardwareHashCompleted;
        
        public event System.EventHandler<resendActivationEmailCompletedEventArgs> resendActivationEmailCompleted;
        
        public event System.EventHandler<loginWithUserCompletedEventArgs> loginWithUserCompleted;
        
        public event System.EventHandler<isTokenValidCompletedEventArgs> isTokenValidCompleted;
        
        public event System.EventHandler<retrieveDesktopInformationCompletedEventArgs> retrieveDesktopInformationCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.loginWithCertResponse AtlantikDesktopAuthService.DesktopAuthPortType.loginWithCert(AtlantikDesktopAuthService.loginWithCertRequest request) {
            return base.Channel.loginWithCert(request);
        }
        
        public string loginWithCert(byte[] cert, string guid, string product, string version, string components, string productMaterialNo) {
            AtlantikDesktopAuthService.loginWithCertRequest inValue = new AtlantikDesktopAuthService.loginWithCertRequest();
            inValue.cert = cert;
            inValue.guid = guid;
            inValue.product = product;
            inValue.version = version;
            inValue.components = components;
            inValue.productMaterialNo = productMaterialNo;
            AtlantikDesktopAuthService.loginWithCertResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).loginWithCert(inValue);
            return retVal.ssoToken;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.BeginloginWithCert(AtlantikDesktopAuthService.loginWithCertRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginloginWithCert(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginloginWithCert(byte[] cert, string guid, string product, string version, string components, string productMaterialNo, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.loginWithCertRequest inValue = new AtlantikDesktopAuthService.loginWithCertRequest();
            inValue.cert = cert;
            inValue.guid = guid;
            inValue.product = product;
            inValue.version = version;
            inValue.components = components;
            inValue.productMaterialNo = productMaterialNo;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).BeginloginWithCert(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.loginWithCertResponse AtlantikDesktopAuthService.DesktopAuthPortType.EndloginWithCert(System.IAsyncResult result) {
            return base.Channel.EndloginWithCert(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndloginWithCert(System.IAsyncResult result) {
            AtlantikDesktopAuthService.loginWithCertResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).EndloginWithCert(result);
            return retVal.ssoToken;
        }
        
        private System.IAsyncResult OnBeginloginWithCert(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] cert = ((byte[])(inValues[0]));
            string guid = ((string)(inValues[1]));
            string product = ((string)(inValues[2]));
            string version = ((string)(inValues[3]));
            string components = ((string)(inValues[4]));
            string productMaterialNo = ((string)(inValues[5]));
            return this.BeginloginWithCert(cert, guid, product, version, components, productMaterialNo, callback, asyncState);
        }
        
        private object[] OnEndloginWithCert(System.IAsyncResult result) {
            string retVal = this.EndloginWithCert(result);
            return new object[] {
                    retVal};
        }
        
        private void OnloginWithCertCompleted(object state) {
            if ((this.loginWithCertCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.loginWithCertCompleted(this, new loginWithCertCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void loginWithCertAsync(byte[] cert, string guid, string product, string version, string components, string productMaterialNo) {
            this.loginWithCertAsync(cert, guid, product, version, components, productMaterialNo, null);
        }
        
        public void loginWithCertAsync(byte[] cert, string guid, string product, string version, string components, string productMaterialNo, object userState) {
            if ((this.onBeginloginWithCertDelegate == null)) {
                this.onBeginloginWithCertDelegate = new BeginOperationDelegate(this.OnBeginloginWithCert);
            }
            if ((this.onEndloginWithCertDelegate == null)) {
                this.onEndloginWithCertDelegate = new EndOperationDelegate(this.OnEndloginWithCert);
            }
            if ((this.onloginWithCertCompletedDelegate == null)) {
                this.onloginWithCertCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnloginWithCertCompleted);
            }
            base.InvokeAsync(this.onBeginloginWithCertDelegate, new object[] {
                        cert,
                        guid,
                        product,
                        version,
                        components,
                        productMaterialNo}, this.onEndloginWithCertDelegate, this.onloginWithCertCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.requestRegistrationResponse AtlantikDesktopAuthService.DesktopAuthPortType.requestRegistration(AtlantikDesktopAuthService.requestRegistrationRequest request) {
            return base.Channel.requestRegistration(request);
        }
        
        public byte[] requestRegistration(byte[] Message, byte[] Input, byte[] Modulus, byte[] Exponent) {
            AtlantikDesktopAuthService.requestRegistrationRequest inValue = new AtlantikDesktopAuthService.requestRegistrationRequest();
            inValue.Message = Message;
            inValue.Input = Input;
            inValue.Modulus = Modulus;
            inValue.Exponent = Exponent;
            AtlantikDesktopAuthService.requestRegistrationResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).requestRegistration(inValue);
            return retVal.Certificate;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.BeginrequestRegistration(AtlantikDesktopAuthService.requestRegistrationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginrequestRegistration(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginrequestRegistration(byte[] Message, byte[] Input, byte[] Modulus, byte[] Exponent, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.requestRegistrationRequest inValue = new AtlantikDesktopAuthService.requestRegistrationRequest();
            inValue.Message = Message;
            inValue.Input = Input;
            inValue.Modulus = Modulus;
            inValue.Exponent = Exponent;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).BeginrequestRegistration(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.requestRegistrationResponse AtlantikDesktopAuthService.DesktopAuthPortType.EndrequestRegistration(System.IAsyncResult result) {
            return base.Channel.EndrequestRegistration(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndrequestRegistration(System.IAsyncResult result) {
            AtlantikDesktopAuthService.requestRegistrationResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).EndrequestRegistration(result);
            return retVal.Certificate;
        }
        
        private System.IAsyncResult OnBeginrequestRegistration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] Message = ((byte[])(inValues[0]));
            byte[] Input = ((byte[])(inValues[1]));
            byte[] Modulus = ((byte[])(inValues[2]));
            byte[] Exponent = ((byte[])(inValues[3]));
            return this.BeginrequestRegistration(Message, Input, Modulus, Exponent, callback, asyncState);
        }
        
        private object[] OnEndrequestRegistration(System.IAsyncResult result) {
            byte[] retVal = this.EndrequestRegistration(result);
            return new object[] {
                    retVal};
        }
        
        private void OnrequestRegistrationCompleted(object state) {
            if ((this.requestRegistrationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.requestRegistrationCompleted(this, new requestRegistrationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void requestRegistrationAsync(byte[] Message, byte[] Input, byte[] Modulus, byte[] Exponent) {
            this.requestRegistrationAsync(Message, Input, Modulus, Exponent, null);
        }
        
        public void requestRegistrationAsync(byte[] Message, byte[] Input, byte[] Modulus, byte[] Exponent, object userState) {
            if ((this.onBeginrequestRegistrationDelegate == null)) {
                this.onBeginrequestRegistrationDelegate = new BeginOperationDelegate(this.OnBeginrequestRegistration);
            }
            if ((this.onEndrequestRegistrationDelegate == null)) {
                this.onEndrequestRegistrationDelegate = new EndOperationDelegate(this.OnEndrequestRegistration);
            }
            if ((this.onrequestRegistrationCompletedDelegate == null)) {
                this.onrequestRegistrationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnrequestRegistrationCompleted);
            }
            base.InvokeAsync(this.onBeginrequestRegistrationDelegate, new object[] {
                        Message,
                        Input,
                        Modulus,
                        Exponent}, this.onEndrequestRegistrationDelegate, this.onrequestRegistrationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.updateDesktopInformationResponse AtlantikDesktopAuthService.DesktopAuthPortType.updateDesktopInformation(AtlantikDesktopAuthService.updateDesktopInformationRequest request) {
            return base.Channel.updateDesktopInformation(request);
        }
        
        public System.DateTime updateDesktopInformation(string ssoToken, string serialNumber, string hardwareHash, System.DateTime installationDate) {
            AtlantikDesktopAuthService.updateDesktopInformationRequest inValue = new AtlantikDesktopAuthService.updateDesktopInformationRequest();
            inValue.ssoToken = ssoToken;
            inValue.serialNumber = serialNumber;
            inValue.hardwareHash = hardwareHash;
            inValue.installationDate = installationDate;
            AtlantikDesktopAuthService.updateDesktopInformationResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).updateDesktopInformation(inValue);
            return retVal.realInstallationDate;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.BeginupdateDesktopInformation(AtlantikDesktopAuthService.updateDesktopInformationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginupdateDesktopInformation(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginupdateDesktopInformation(string ssoToken, string serialNumber, string hardwareHash, System.DateTime installationDate, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.updateDesktopInformationRequest inValue = new AtlantikDesktopAuthService.updateDesktopInformationRequest();
            inValue.ssoToken = ssoToken;
            inValue.serialNumber = serialNumber;
            inValue.hardwareHash = hardwareHash;
            inValue.installationDate = installationDate;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).BeginupdateDesktopInformation(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.updateDesktopInformationResponse AtlantikDesktopAuthService.DesktopAuthPortType.EndupdateDesktopInformation(System.IAsyncResult result) {
            return base.Channel.EndupdateDesktopInformation(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndupdateDesktopInformation(System.IAsyncResult result) {
            AtlantikDesktopAuthService.updateDesktopInformationResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).EndupdateDesktopInformation(result);
            return retVal.realInstallationDate;
        }
        
        private System.IAsyncResult OnBeginupdateDesktopInformation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ssoToken = ((string)(inValues[0]));
            string serialNumber = ((string)(inValues[1]));
            string hardwareHash = ((string)(inValues[2]));
            System.DateTime installationDate = ((System.DateTime)(inValues[3]));
            return this.BeginupdateDesktopInformation(ssoToken, serialNumber, hardwareHash, installationDate, callback, asyncState);
        }
        
        private object[] OnEndupdateDesktopInformation(System.IAsyncResult result) {
            System.DateTime retVal = this.EndupdateDesktopInformation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnupdateDesktopInformationCompleted(object state) {
            if ((this.updateDesktopInformationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.updateDesktopInformationCompleted(this, new updateDesktopInformationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void updateDesktopInformationAsync(string ssoToken, string serialNumber, string hardwareHash, System.DateTime installationDate) {
            this.updateDesktopInformationAsync(ssoToken, serialNumber, hardwareHash, installationDate, null);
        }
        
        public void updateDesktopInformationAsync(string ssoToken, string serialNumber, string hardwareHash, System.DateTime installationDate, object userState) {
            if ((this.onBeginupdateDesktopInformationDelegate == null)) {
                this.onBeginupdateDesktopInformationDelegate = new BeginOperationDelegate(this.OnBeginupdateDesktopInformation);
            }
            if ((this.onEndupdateDesktopInformationDelegate == null)) {
                this.onEndupdateDesktopInformationDelegate = new EndOperationDelegate(this.OnEndupdateDesktopInformation);
            }
            if ((this.onupdateDesktopInformationCompletedDelegate == null)) {
                this.onupdateDesktopInformationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnupdateDesktopInformationCompleted);
            }
            base.InvokeAsync(this.onBeginupdateDesktopInformationDelegate, new object[] {
                        ssoToken,
                        serialNumber,
                        hardwareHash,
                        installationDate}, this.onEndupdateDesktopInformationDelegate, this.onupdateDesktopInformationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.logoutResponse AtlantikDesktopAuthService.DesktopAuthPortType.logout(AtlantikDesktopAuthService.logoutRequest request) {
            return base.Channel.logout(request);
        }
        
        public void logout(string ssoToken) {
            AtlantikDesktopAuthService.logoutRequest inValue = new AtlantikDesktopAuthService.logoutRequest();
            inValue.ssoToken = ssoToken;
            ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).logout(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.Beginlogout(AtlantikDesktopAuthService.logoutRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginlogout(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginlogout(string ssoToken, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.logoutRequest inValue = new AtlantikDesktopAuthService.logoutRequest();
            inValue.ssoToken = ssoToken;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).Beginlogout(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.logoutResponse AtlantikDesktopAuthService.DesktopAuthPortType.Endlogout(System.IAsyncResult result) {
            return base.Channel.Endlogout(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void Endlogout(System.IAsyncResult result) {
            ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).Endlogout(result);
        }
        
        private System.IAsyncResult OnBeginlogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ssoToken = ((string)(inValues[0]));
            return this.Beginlogout(ssoToken, callback, asyncState);
        }
        
        private object[] OnEndlogout(System.IAsyncResult result) {
            this.Endlogout(result);
            return null;
        }
        
        private void OnlogoutCompleted(object state) {
            if ((this.logoutCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void logoutAsync(string ssoToken) {
            this.logoutAsync(ssoToken, null);
        }
        
        public void logoutAsync(string ssoToken, object userState) {
            if ((this.onBeginlogoutDelegate == null)) {
                this.onBeginlogoutDelegate = new BeginOperationDelegate(this.OnBeginlogout);
            }
            if ((this.onEndlogoutDelegate == null)) {
                this.onEndlogoutDelegate = new EndOperationDelegate(this.OnEndlogout);
            }
            if ((this.onlogoutCompletedDelegate == null)) {
                this.onlogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnlogoutCompleted);
            }
            base.InvokeAsync(this.onBeginlogoutDelegate, new object[] {
                        ssoToken}, this.onEndlogoutDelegate, this.onlogoutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.checkHardwareHashResponse1 AtlantikDesktopAuthService.DesktopAuthPortType.checkHardwareHash(AtlantikDesktopAuthService.checkHardwareHashRequest1 request) {
            return base.Channel.checkHardwareHash(request);
        }
        
        public AtlantikDesktopAuthService.checkHardwareHashResponse checkHardwareHash(AtlantikDesktopAuthService.checkHardwareHashRequest checkHardwareHashRequest) {
            AtlantikDesktopAuthService.checkHardwareHashRequest1 inValue = new AtlantikDesktopAuthService.checkHardwareHashRequest1();
            inValue.checkHardwareHashRequest = checkHardwareHashRequest;
            AtlantikDesktopAuthService.checkHardwareHashResponse1 retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).checkHardwareHash(inValue);
            return retVal.checkHardwareHashResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.BegincheckHardwareHash(AtlantikDesktopAuthService.checkHardwareHashRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegincheckHardwareHash(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegincheckHardwareHash(AtlantikDesktopAuthService.checkHardwareHashRequest checkHardwareHashRequest, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.checkHardwareHashRequest1 inValue = new AtlantikDesktopAuthService.checkHardwareHashRequest1();
            inValue.checkHardwareHashRequest = checkHardwareHashRequest;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).BegincheckHardwareHash(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.checkHardwareHashResponse1 AtlantikDesktopAuthService.DesktopAuthPortType.EndcheckHardwareHash(System.IAsyncResult result) {
            return base.Channel.EndcheckHardwareHash(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AtlantikDesktopAuthService.checkHardwareHashResponse EndcheckHardwareHash(System.IAsyncResult result) {
            AtlantikDesktopAuthService.checkHardwareHashResponse1 retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).EndcheckHardwareHash(result);
            return retVal.checkHardwareHashResponse;
        }
        
        private System.IAsyncResult OnBegincheckHardwareHash(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.checkHardwareHashRequest checkHardwareHashRequest = ((AtlantikDesktopAuthService.checkHardwareHashRequest)(inValues[0]));
            return this.BegincheckHardwareHash(checkHardwareHashRequest, callback, asyncState);
        }
        
        private object[] OnEndcheckHardwareHash(System.IAsyncResult result) {
            AtlantikDesktopAuthService.checkHardwareHashResponse retVal = this.EndcheckHardwareHash(result);
            return new object[] {
                    retVal};
        }
        
        private void OncheckHardwareHashCompleted(object state) {
            if ((this.checkHardwareHashCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.checkHardwareHashCompleted(this, new checkHardwareHashCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void checkHardwareHashAsync(AtlantikDesktopAuthService.checkHardwareHashRequest checkHardwareHashRequest) {
            this.checkHardwareHashAsync(checkHardwareHashRequest, null);
        }
        
        public void checkHardwareHashAsync(AtlantikDesktopAuthService.checkHardwareHashRequest checkHardwareHashRequest, object userState) {
            if ((this.onBegincheckHardwareHashDelegate == null)) {
                this.onBegincheckHardwareHashDelegate = new BeginOperationDelegate(this.OnBegincheckHardwareHash);
            }
            if ((this.onEndcheckHardwareHashDelegate == null)) {
                this.onEndcheckHardwareHashDelegate = new EndOperationDelegate(this.OnEndcheckHardwareHash);
            }
            if ((this.oncheckHardwareHashCompletedDelegate == null)) {
                this.oncheckHardwareHashCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncheckHardwareHashCompleted);
            }
            base.InvokeAsync(this.onBegincheckHardwareHashDelegate, new object[] {
                        checkHardwareHashRequest}, this.onEndcheckHardwareHashDelegate, this.oncheckHardwareHashCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.resendActivationEmailResponse1 AtlantikDesktopAuthService.DesktopAuthPortType.resendActivationEmail(AtlantikDesktopAuthService.resendActivationEmailRequest1 request) {
            return base.Channel.resendActivationEmail(request);
        }
        
        public AtlantikDesktopAuthService.resendActivationEmailResponse resendActivationEmail(AtlantikDesktopAuthService.resendActivationEmailRequest resendActivationEmailRequest) {
            AtlantikDesktopAuthService.resendActivationEmailRequest1 inValue = new AtlantikDesktopAuthService.resendActivationEmailRequest1();
            inValue.resendActivationEmailRequest = resendActivationEmailRequest;
            AtlantikDesktopAuthService.resendActivationEmailResponse1 retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).resendActivationEmail(inValue);
            return retVal.resendActivationEmailResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.BeginresendActivationEmail(AtlantikDesktopAuthService.resendActivationEmailRequest1 request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginresendActivationEmail(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginresendActivationEmail(AtlantikDesktopAuthService.resendActivationEmailRequest resendActivationEmailRequest, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.resendActivationEmailRequest1 inValue = new AtlantikDesktopAuthService.resendActivationEmailRequest1();
            inValue.resendActivationEmailRequest = resendActivationEmailRequest;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).BeginresendActivationEmail(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.resendActivationEmailResponse1 AtlantikDesktopAuthService.DesktopAuthPortType.EndresendActivationEmail(System.IAsyncResult result) {
            return base.Channel.EndresendActivationEmail(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AtlantikDesktopAuthService.resendActivationEmailResponse EndresendActivationEmail(System.IAsyncResult result) {
            AtlantikDesktopAuthService.resendActivationEmailResponse1 retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).EndresendActivationEmail(result);
            return retVal.resendActivationEmailResponse;
        }
        
        private System.IAsyncResult OnBeginresendActivationEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.resendActivationEmailRequest resendActivationEmailRequest = ((AtlantikDesktopAuthService.resendActivationEmailRequest)(inValues[0]));
            return this.BeginresendActivationEmail(resendActivationEmailRequest, callback, asyncState);
        }
        
        private object[] OnEndresendActivationEmail(System.IAsyncResult result) {
            AtlantikDesktopAuthService.resendActivationEmailResponse retVal = this.EndresendActivationEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnresendActivationEmailCompleted(object state) {
            if ((this.resendActivationEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.resendActivationEmailCompleted(this, new resendActivationEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void resendActivationEmailAsync(AtlantikDesktopAuthService.resendActivationEmailRequest resendActivationEmailRequest) {
            this.resendActivationEmailAsync(resendActivationEmailRequest, null);
        }
        
        public void resendActivationEmailAsync(AtlantikDesktopAuthService.resendActivationEmailRequest resendActivationEmailRequest, object userState) {
            if ((this.onBeginresendActivationEmailDelegate == null)) {
                this.onBeginresendActivationEmailDelegate = new BeginOperationDelegate(this.OnBeginresendActivationEmail);
            }
            if ((this.onEndresendActivationEmailDelegate == null)) {
                this.onEndresendActivationEmailDelegate = new EndOperationDelegate(this.OnEndresendActivationEmail);
            }
            if ((this.onresendActivationEmailCompletedDelegate == null)) {
                this.onresendActivationEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnresendActivationEmailCompleted);
            }
            base.InvokeAsync(this.onBeginresendActivationEmailDelegate, new object[] {
                        resendActivationEmailRequest}, this.onEndresendActivationEmailDelegate, this.onresendActivationEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.loginWithCertResponse AtlantikDesktopAuthService.DesktopAuthPortType.loginWithUser(AtlantikDesktopAuthService.loginWithUserRequest request) {
            return base.Channel.loginWithUser(request);
        }
        
        public string loginWithUser(string email, string password, string certificateToken) {
            AtlantikDesktopAuthService.loginWithUserRequest inValue = new AtlantikDesktopAuthService.loginWithUserRequest();
            inValue.email = email;
            inValue.password = password;
            inValue.certificateToken = certificateToken;
            AtlantikDesktopAuthService.loginWithCertResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).loginWithUser(inValue);
            return retVal.ssoToken;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.BeginloginWithUser(AtlantikDesktopAuthService.loginWithUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginloginWithUser(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginloginWithUser(string email, string password, string certificateToken, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.loginWithUserRequest inValue = new AtlantikDesktopAuthService.loginWithUserRequest();
            inValue.email = email;
            inValue.password = password;
            inValue.certificateToken = certificateToken;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).BeginloginWithUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.loginWithCertResponse AtlantikDesktopAuthService.DesktopAuthPortType.EndloginWithUser(System.IAsyncResult result) {
            return base.Channel.EndloginWithUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndloginWithUser(System.IAsyncResult result) {
            AtlantikDesktopAuthService.loginWithCertResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).EndloginWithUser(result);
            return retVal.ssoToken;
        }
        
        private System.IAsyncResult OnBeginloginWithUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string email = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string certificateToken = ((string)(inValues[2]));
            return this.BeginloginWithUser(email, password, certificateToken, callback, asyncState);
        }
        
        private object[] OnEndloginWithUser(System.IAsyncResult result) {
            string retVal = this.EndloginWithUser(result);
            return new object[] {
                    retVal};
        }

        private void OnloginWithUserCompleted(object state) {
            if ((this.loginWithUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.loginWithUserCompleted(this, new loginWithUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void loginWithUserAsync(string email, string password, string certificateToken) {
            this.loginWithUserAsync(email, password, certificateToken, null);
        }
        
        public void loginWithUserAsync(string email, string password, string certificateToken, object userState) {
            if ((this.onBeginloginWithUserDelegate == null)) {
                this.onBeginloginWithUserDelegate = new BeginOperationDelegate(this.OnBeginloginWithUser);
            }
            if ((this.onEndloginWithUserDelegate == null)) {
                this.onEndloginWithUserDelegate = new EndOperationDelegate(this.OnEndloginWithUser);
            }
            if ((this.onloginWithUserCompletedDelegate == null)) {
                this.onloginWithUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnloginWithUserCompleted);
            }
            base.InvokeAsync(this.onBeginloginWithUserDelegate, new object[] {
                        email,
                        password,
                        certificateToken}, this.onEndloginWithUserDelegate, this.onloginWithUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.isTokenValidResponse AtlantikDesktopAuthService.DesktopAuthPortType.isTokenValid(AtlantikDesktopAuthService.isTokenValidRequest request) {
            return base.Channel.isTokenValid(request);
        }
        
        public bool isTokenValid(string ssoToken) {
            AtlantikDesktopAuthService.isTokenValidRequest inValue = new AtlantikDesktopAuthService.isTokenValidRequest();
            inValue.ssoToken = ssoToken;
            AtlantikDesktopAuthService.isTokenValidResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).isTokenValid(inValue);
            return retVal.valid;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.BeginisTokenValid(AtlantikDesktopAuthService.isTokenValidRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginisTokenValid(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginisTokenValid(string ssoToken, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.isTokenValidRequest inValue = new AtlantikDesktopAuthService.isTokenValidRequest();
            inValue.ssoToken = ssoToken;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).BeginisTokenValid(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.isTokenValidResponse AtlantikDesktopAuthService.DesktopAuthPortType.EndisTokenValid(System.IAsyncResult result) {
            return base.Channel.EndisTokenValid(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndisTokenValid(System.IAsyncResult result) {
            AtlantikDesktopAuthService.isTokenValidResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).EndisTokenValid(result);
            return retVal.valid;
        }
        
        private System.IAsyncResult OnBeginisTokenValid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ssoToken = ((string)(inValues[0]));
            return this.BeginisTokenValid(ssoToken, callback, asyncState);
        }
        
        private object[] OnEndisTokenValid(System.IAsyncResult result) {
            bool retVal = this.EndisTokenValid(result);
            return new object[] {
                    retVal};
        }
        
        private void OnisTokenValidCompleted(object state) {
            if ((this.isTokenValidCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.isTokenValidCompleted(this, new isTokenValidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void isTokenValidAsync(string ssoToken) {
            this.isTokenValidAsync(ssoToken, null);
        }
        
        public void isTokenValidAsync(string ssoToken, object userState) {
            if ((this.onBeginisTokenValidDelegate == null)) {
                this.onBeginisTokenValidDelegate = new BeginOperationDelegate(this.OnBeginisTokenValid);
            }
            if ((this.onEndisTokenValidDelegate == null)) {
                this.onEndisTokenValidDelegate = new EndOperationDelegate(this.OnEndisTokenValid);
            }
            if ((this.onisTokenValidCompletedDelegate == null)) {
                this.onisTokenValidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisTokenValidCompleted);
            }
            base.InvokeAsync(this.onBeginisTokenValidDelegate, new object[] {
                        ssoToken}, this.onEndisTokenValidDelegate, this.onisTokenValidCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.retrieveDesktopInformationResponse AtlantikDesktopAuthService.DesktopAuthPortType.retrieveDesktopInformation(AtlantikDesktopAuthService.retrieveDesktopInformationRequest request) {
            return base.Channel.retrieveDesktopInformation(request);
        }
        
        public System.DateTime retrieveDesktopInformation(string ssoToken, string serialNumber, out System.DateTime serialNoRegDate, out string product, out string guid, out string productVersion, out string productMaterialNumber, out string hardwareHash) {
            AtlantikDesktopAuthService.retrieveDesktopInformationRequest inValue = new AtlantikDesktopAuthService.retrieveDesktopInformationRequest();
            inValue.ssoToken = ssoToken;
            inValue.serialNumber = serialNumber;
            AtlantikDesktopAuthService.retrieveDesktopInformationResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).retrieveDesktopInformation(inValue);
            serialNoRegDate = retVal.serialNoRegDate;
            product = retVal.product;
            guid = retVal.guid;
            productVersion = retVal.productVersion;
            productMaterialNumber = retVal.productMaterialNumber;
            hardwareHash = retVal.hardwareHash;
            return retVal.installationDate;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AtlantikDesktopAuthService.DesktopAuthPortType.BeginretrieveDesktopInformation(AtlantikDesktopAuthService.retrieveDesktopInformationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginretrieveDesktopInformation(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginretrieveDesktopInformation(string ssoToken, string serialNumber, System.AsyncCallback callback, object asyncState) {
            AtlantikDesktopAuthService.retrieveDesktopInformationRequest inValue = new AtlantikDesktopAuthService.retrieveDesktopInformationRequest();
            inValue.ssoToken = ssoToken;
            inValue.serialNumber = serialNumber;
            return ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).BeginretrieveDesktopInformation(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AtlantikDesktopAuthService.retrieveDesktopInformationResponse AtlantikDesktopAuthService.DesktopAuthPortType.EndretrieveDesktopInformation(System.IAsyncResult result) {
            return base.Channel.EndretrieveDesktopInformation(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndretrieveDesktopInformation(System.IAsyncResult result, out System.DateTime serialNoRegDate, out string product, out string guid, out string productVersion, out string productMaterialNumber, out string hardwareHash) {
            AtlantikDesktopAuthService.retrieveDesktopInformationResponse retVal = ((AtlantikDesktopAuthService.DesktopAuthPortType)(this)).EndretrieveDesktopInformation(result);
            serialNoRegDate = retVal.serialNoRegDate;
            product = retVal.product;
            guid = retVal.guid;
            productVersion = retVal.productVersion;
            productMaterialNumber = retVal.productMaterialNumber;
            hardwareHash = retVal.hardwareHash;
            return retVal.installationDate;
        }
        
        private System.IAsyncResult OnBeginretrieveDesktopInformation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ssoToken = ((string)(inValues[0]));
            string serialNumber = ((string)(inValues[1]));
            return this.BeginretrieveDesktopInformation(ssoToken, serialNumber, callback, asyncState);
        }
        
        private object[] OnEndretrieveDesktopInformation(System.IAsyncResult result) {
            System.DateTime serialNoRegDate = this.GetDefaultValueForInitialization<System.DateTime>();
            string product = this.GetDefaultValueForInitialization<string>();
            string guid = this.GetDefaultValueForInitialization<string>();
            string productVersion = this.GetDefaultValueForInitialization<string>();
            string productMaterialNumber = this.GetDefaultValueForInitialization<string>();
            string hardwareHash = this.GetDefaultValueForInitialization<string>();
            System.DateTime retVal = this.EndretrieveDesktopInformation(result, out serialNoRegDate, out product, out guid, out productVersion, out productMaterialNumber, out hardwareHash);
            return new object[] {
                    serialNoRegDate,
                    product,
                    guid,
                    productVersion,
                    productMaterialNumber,
                    hardwareHash,
                    retVal};
        }
        
        private void OnretrieveDesktopInformationCompleted(object state) {
            if ((this.retrieveDesktopInformationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.retrieveDesktopInformationCompleted(this, new retrieveDesktopInformationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void retrieveDesktopInformationAsync(string ssoToken, string serialNumber) {
            this.retrieveDesktopInformationAsync(ssoToken, serialNumber, null);
        }
        
        public void retrieveDesktopInformationAsync(string ssoToken, string serialNumber, object userState) {
            if ((this.onBeginretrieveDesktopInformationDelegate == null)) {
                this.onBeginretrieveDesktopInformationDelegate = new BeginOperationDelegate(this.OnBeginretrieveDesktopInformation);
            }
            if ((this.onEndretrieveDesktopInformationDelegate == null)) {
                this.onEndretrieveDesktopInformationDelegate = new EndOperationDelegate(this.OnEndretrieveDesktopInformation);
            }
            if ((this.onretrieveDesktopInformationCompletedDelegate == null)) {
                this.onretrieveDesktopInformationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnretrieveDesktopInformationCompleted);
            }
            base.InvokeAsync(this.onBeginretrieveDesktopInformationDelegate, new object[] {
                        ssoToken,
                        serialNumber}, this.onEndretrieveDesktopInformationDelegate, this.onretrieveDesktopInformationCompletedDelegate, userState);
        }
    }
}
