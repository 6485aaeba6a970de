using System.Runtime.InteropServices;
using Valvavel.ServiceCloud.Core;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// A Com wrapper for <see cref="Valvavel.ServiceCloud.Core.ProductInfo"/>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("4596A6FA-2BE5-43f9-ACDC-EABD01F658E0")]
    public sealed class ProductInfoCom : IProductInfoCom
    {
        #region Private fields

        /// <summary>
        /// Stays null when the parameterless constructor is used, so every property below throws
        /// NullReferenceException on such an instance.
        /// </summary>
        private readonly ProductInfo _productInfo;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductInfoCom"/> class.
        /// </summary>
        public ProductInfoCom()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductInfoCom"/> class wrapping the given product info.
        /// </summary>
        /// <param name="productInfo">The product info to wrap.</param>
        public ProductInfoCom(ProductInfo productInfo)
        {
            // Holds the reference as given; a null product info is accepted here and only fails
            // when a property is read.
            _productInfo = productInfo;
        }

        #endregion

        #region IProductInfo Members

        /// <summary>
        /// The product name.
        /// </summary>
        public string Product
        {
            // Every property forwards to the wrapped object on each read, so values reflect its
            // current state rather than a snapshot.
            get { return _productInfo.Product; }
        }

        /// <summary>
        /// The product version number.
        /// </summary>
        public string Version
        {
            get { return _productInfo.Version; }
        }

        /// <summary>
        /// A comma-separated list with the names of the installed product components
        /// (for example "Next Step", "Office", "Report Editor", "Server").
        /// Attention: this does not have to be the complete list of all installed components.
        /// </summary>
        public string Components
        {
            get { return _productInfo.Components; }
        }

        /// <summary>
        /// The product's main application (program), for example PJSiIdent.exe.
        /// </summary>
        public string Application
        {
            get { return _productInfo.Application; }
        }

        /// <summary>
        /// License string for this application instance, for example 5A0706 for PJ SiId6 Single
        /// </summary>
        public string LicenseKey
        {
            get { return _productInfo.LicenseKey; }
        }

        /// <summary>
        /// Identifier for this system.
        /// </summary>
        public string SystemId
        {
            get { return _productInfo.SystemId; }
        }

        /// <summary>
        /// The serial number.
        /// </summary>
        public string SerialNumber
        {
            get { return _productInfo.SerialNumber; }
        }

        #endregion
    }
}
