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
