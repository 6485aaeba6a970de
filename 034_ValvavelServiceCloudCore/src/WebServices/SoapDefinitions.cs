using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System;


namespace Valvavel.ServiceCloud.Core.WebServices
{
    /// <remarks/>
    [Serializable]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [XmlTypeAttribute(Namespace="http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/")]
    public enum costMode {
        
        /// <remarks/>
        Undefined,
        
        /// <remarks/>
        Free,
        
        /// <remarks/>
        WithProduct,
        
        /// <remarks/>
        Costs,
    }
}

namespace Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService
{
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://desktopauth.ws.server.atlantic.vendor.example/")]
    public enum checkHardwareHashResponse {
        
        /// <remarks/>
        NoHardwareIdSetForSerialNumber,
        
        /// <remarks/>
        IdenticalHardwareId,
        
        /// <remarks/>
        HardwareIdDoesNotMatch,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://desktopauth.ws.server.atlantic.vendor.example/")]
    public enum resendActivationEmailResponse {
        
        /// <remarks/>
        SUCCESS,
        
        /// <remarks/>
        NOT_EXISTING,
        
        /// <remarks/>
        ALREADY_ACTIVE,
        
        /// <remarks/>
        EMAIL_BLOCKED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://desktopauth.ws.server.atlantic.vendor.example/", ConfigurationName="AtlantikDesktopAuthService.DesktopAuthPortType")]
    public interface DesktopAuthPortType
    {
        
        // CODEGEN: Generating message contract since the wrapper name (loginWithCertRequest) of message loginWithCertRequest does not match the default value (loginWithCert)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.loginWithCertResponse loginWithCert(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.loginWithCertRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult BeginloginWithCert(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.loginWithCertRequest request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.loginWithCertResponse EndloginWithCert(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (requestRegistrationRequest) of message requestRegistrationRequest does not match the default value (requestRegistration)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Certificate")]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.requestRegistrationResponse requestRegistration(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.requestRegistrationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult BeginrequestRegistration(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.requestRegistrationRequest request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.requestRegistrationResponse EndrequestRegistration(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (updateDesktopInformationRequest) of message updateDesktopInformationRequest does not match the default value (updateDesktopInformation)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.updateDesktopInformationResponse updateDesktopInformation(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.updateDesktopInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult BeginupdateDesktopInformation(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.updateDesktopInformationRequest request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.updateDesktopInformationResponse EndupdateDesktopInformation(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (logoutRequest) of message logoutRequest does not match the default value (logout)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.logoutResponse logout(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.logoutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult Beginlogout(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.logoutRequest request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.logoutResponse Endlogout(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (checkHardwareHashRequest) of message checkHardwareHashRequest does not match the default value (checkHardwareHash)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.checkHardwareHashResponse1 checkHardwareHash(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.checkHardwareHashRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult BegincheckHardwareHash(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.checkHardwareHashRequest1 request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.checkHardwareHashResponse1 EndcheckHardwareHash(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (resendActivationEmailRequest) of message resendActivationEmailRequest does not match the default value (resendActivationEmail)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.resendActivationEmailResponse1 resendActivationEmail(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.resendActivationEmailRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult BeginresendActivationEmail(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.resendActivationEmailRequest1 request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.resendActivationEmailResponse1 EndresendActivationEmail(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (loginWithUserRequest) of message loginWithUserRequest does not match the default value (loginWithUser)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.loginWithCertResponse loginWithUser(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.loginWithUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult BeginloginWithUser(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.loginWithUserRequest request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.loginWithCertResponse EndloginWithUser(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (isTokenValidRequest) of message isTokenValidRequest does not match the default value (isTokenValid)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.isTokenValidResponse isTokenValid(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.isTokenValidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult BeginisTokenValid(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.isTokenValidRequest request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.isTokenValidResponse EndisTokenValid(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (retrieveDesktopInformationRequest) of message retrieveDesktopInformationRequest does not match the default value (retrieveDesktopInformation)
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.DesktopAuthenticationException), Action="", Name="DesktopAuthenticationException")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.retrieveDesktopInformationResponse retrieveDesktopInformation(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.retrieveDesktopInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="", ReplyAction="*")]
        System.IAsyncResult BeginretrieveDesktopInformation(Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.retrieveDesktopInformationRequest request, System.AsyncCallback callback, object asyncState);
        
        Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService.retrieveDesktopInformationResponse EndretrieveDesktopInformation(System.IAsyncResult result);
    }
}

namespace Valvavel.ServiceCloud.Core.WebServices {
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getAvailableServicesForProductVersionCompletedEventHandler(object sender, getAvailableServicesForProductVersionCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getAccountStateCompletedEventHandler(object sender, getAccountStateCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void loginWithCertCompletedEventHandler(object sender, loginWithCertCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getAdministrationURLCompletedEventHandler(object sender, getAdministrationURLCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getAvailableServicesCompletedEventHandler(object sender, getAvailableServicesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getRegistrationURLCompletedEventHandler(object sender, getRegistrationURLCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getServiceInfoCompletedEventHandler(object sender, getServiceInfoCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void isTokenValidCompletedEventHandler(object sender, isTokenValidCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);
}

namespace Valvavel.ServiceCloud.Core {
    
    
    /// <remarks/>
    [Serializable]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [XmlTypeAttribute(Namespace="http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/")]
    public enum serviceState {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Full,
        
        /// <remarks/>
        GracePeriod,
        
        /// <remarks/>
        IntroductionPhase,
        
        /// <remarks/>
        Expired,
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getAccountInfoCompletedEventHandler(object sender, getAccountInfoCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getAvailableServicesForProductVersionCompletedEventHandler(object sender, getAvailableServicesForProductVersionCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getServiceStateAndExpirationDateCompletedEventHandler(object sender, getServiceStateAndExpirationDateCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void getServiceStateCompletedEventHandler(object sender, getServiceStateCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void removeUserAssociationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
