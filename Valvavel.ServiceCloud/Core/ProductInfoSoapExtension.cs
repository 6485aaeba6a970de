using System.IO;
using System.Web.Services.Protocols;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// SOAP extension of <see cref="ProductInfoSoapExtensionAttribute"/>: hands the message through
    /// unchanged; the platform's proxies carry the session in a cookie (see
    /// Policies.WebServiceConfigurator).
    /// </summary>
    public class ProductInfoSoapExtension : SoapExtension
    {
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return attribute;
        }

        public override object GetInitializer(System.Type serviceType)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
        }

        public override Stream ChainStream(Stream stream)
        {
            return stream;
        }

        public override void ProcessMessage(SoapMessage message)
        {
        }
    }
}
