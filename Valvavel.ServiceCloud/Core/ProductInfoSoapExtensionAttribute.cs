using System;
using System.Web.Services.Protocols;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Attribute class for decorating those WebMethods, which are invoked via an WebServiceProxy-Instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ProductInfoSoapExtensionAttribute : SoapExtensionAttribute
    {
        private string _name;

        #region ProductInfoSoapExtensionAttribute : Implementation of SoapExtensionAttribute

        /// <summary>
        /// Priority 'determines the order (if any) in which the SOAP extensions are invoked'.
        /// </summary>
        public override int Priority
        {
            get { return 1; }
            set
            {
            }
        }

        /// <summary>
        /// Gets the type of object that the SOAP extension handles.
        /// </summary>
        public override Type ExtensionType
        {
            get { return typeof(ProductInfoSoapExtension); }
        }

        /// <summary>
        /// Name of the XML element (in each SOAP-Header)
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion
    }
}
