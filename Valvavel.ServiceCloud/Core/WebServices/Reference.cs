// Client classes of the platform's ASMX web services (BusinessPlatformService, LoginService,
// RegistrationService, ServicePage), written in the form wsdl.exe gives, with the operations the
// client calls. The services are document/literal in the namespace http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Valvavel.ServiceCloud.Core.WebServices
{
    /// <remarks/>
    [Serializable]
    [XmlType(Namespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/")]
    public partial class serviceInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string StatusDescription { get; set; }

        public bool canUse { get; set; }

        public bool isSubscribed { get; set; }

        public int RequiredAccountState { get; set; }

        public int UsageRequirements { get; set; }

        public string Version { get; set; }

        public System.DateTime IntroductionPhaseUntil { get; set; }

        public bool IntroductionPhaseUntilSpecified { get; set; }

        public CostMode CostMode { get; set; }

        public bool CostModeSpecified { get; set; }

        public System.DateTime AvailableFrom { get; set; }

        public bool AvailableFromSpecified { get; set; }

        public System.DateTime AvailableTo { get; set; }

        public bool AvailableToSpecified { get; set; }

        public System.DateTime ExpirationDate { get; set; }

        public bool ExpirationDateSpecified { get; set; }

        public int UsagePeriod { get; set; }

        public bool UsagePeriodSpecified { get; set; }

        public string WebServiceUrl { get; set; }

        public string DescriptionUrl { get; set; }

        public string RegistrationUrl { get; set; }

        public string OutOfServiceUrl { get; set; }

        public string ServiceUsageUrl { get; set; }
    }

    /// <remarks/>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "BusinessPlatformServiceBinding", Namespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/")]
    public partial class BusinessPlatformService : SoapHttpClientProtocol
    {
        public BusinessPlatformService()
        {
            Url = "https://api.platform.example/sp/Provisioning/V1.0/BusinessPlatformService";
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/getAvailableServices", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public serviceInfo[] getAvailableServices()
        {
            object[] results = Invoke("getAvailableServices", new object[] {  });
            return (serviceInfo[])results[0];
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/getServiceInfo", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public serviceInfo getServiceInfo(string serviceId)
        {
            object[] results = Invoke("getServiceInfo", new object[] { serviceId });
            return (serviceInfo)results[0];
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/requestAddProduct", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void requestAddProduct(byte[] productInfo)
        {
            Invoke("requestAddProduct", new object[] { productInfo });
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/getAdministrationURL", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public string getAdministrationURL()
        {
            object[] results = Invoke("getAdministrationURL", new object[] {  });
            return (string)results[0];
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/getRegistrationURL", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public string getRegistrationURL()
        {
            object[] results = Invoke("getRegistrationURL", new object[] {  });
            return (string)results[0];
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/getAccountState", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public int getAccountState()
        {
            object[] results = Invoke("getAccountState", new object[] {  });
            return (int)results[0];
        }
    }

    /// <remarks/>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "LoginServiceBinding", Namespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/")]
    public partial class LoginService : SoapHttpClientProtocol
    {
        public LoginService()
        {
            Url = "https://api.platform.example/opensso/LoginService";
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/loginWithCert", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public string loginWithCert(byte[] cert, string guid, string product, string version, string components)
        {
            object[] results = Invoke("loginWithCert", new object[] { cert, guid, product, version, components });
            return (string)results[0];
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/logout", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void logout(string ssoToken)
        {
            Invoke("logout", new object[] { ssoToken });
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/isTokenValid", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public bool isTokenValid(string ssoToken)
        {
            object[] results = Invoke("isTokenValid", new object[] { ssoToken });
            return (bool)results[0];
        }
    }

    /// <remarks/>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "RegistrationServiceBinding", Namespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/")]
    public partial class RegistrationService : SoapHttpClientProtocol
    {
        public RegistrationService()
        {
            Url = "https://api.platform.example/open/Registration/V1.0/RegistrationService";
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/requestRegistration", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return")]
        public byte[] requestRegistration(byte[] message, byte[] input, byte[] modulus, byte[] exponent)
        {
            object[] results = Invoke("requestRegistration", new object[] { message, input, modulus, exponent });
            return (byte[])results[0];
        }
    }

    /// <remarks/>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ServicePageBinding", Namespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/")]
    public partial class ServicePage : SoapHttpClientProtocol
    {
        public ServicePage()
        {
            Url = "https://api.platform.example/AG/ServicePage";
        }

        /// <remarks/>
        [SoapDocumentMethod("http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/removeUserAssociation", RequestNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", ResponseNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void removeUserAssociation(string ssoToken)
        {
            Invoke("removeUserAssociation", new object[] { ssoToken });
        }
    }

    /// <remarks/>
    public partial class getAvailableServicesForProductVersionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getAvailableServicesForProductVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public serviceInfo[] Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (serviceInfo[])results[0];
            }
        }
    }

    /// <remarks/>
    public partial class getAccountStateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getAccountStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (int)results[0];
            }
        }
    }

    /// <remarks/>
    public partial class loginWithCertCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal loginWithCertCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    /// <remarks/>
    public partial class getAdministrationURLCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getAdministrationURLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    /// <remarks/>
    public partial class getAvailableServicesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getAvailableServicesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public serviceInfo[] Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (serviceInfo[])results[0];
            }
        }
    }

    /// <remarks/>
    public partial class getRegistrationURLCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getRegistrationURLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    /// <remarks/>
    public partial class getServiceInfoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getServiceInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public serviceInfo Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (serviceInfo)results[0];
            }
        }
    }

    /// <remarks/>
    public partial class isTokenValidCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal isTokenValidCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (bool)results[0];
            }
        }
    }

    /// <remarks/>
    public partial class loginCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal loginCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }
}

namespace Valvavel.ServiceCloud.Core
{
    using Valvavel.ServiceCloud.Core.WebServices;

    /// <remarks/>
    public partial class getAccountInfoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getAccountInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    /// <remarks/>
    public partial class getAvailableServicesForProductVersionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getAvailableServicesForProductVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public serviceInfo[] Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (serviceInfo[])results[0];
            }
        }
    }

    /// <remarks/>
    public partial class getServiceStateAndExpirationDateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getServiceStateAndExpirationDateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public serviceState Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (serviceState)results[0];
            }
        }
    }

    /// <remarks/>
    public partial class getServiceStateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getServiceStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public serviceState Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (serviceState)results[0];
            }
        }
    }
}
