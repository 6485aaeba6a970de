#pragma warning disable 1591

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.TaxIdNumberWebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void qualifiedRequestCompletedEventHandler(object sender, qualifiedRequestCompletedEventArgs e);
}

#pragma warning restore 1591
