using System.Runtime.InteropServices;
using Valvavel.ServiceCloud.Core;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// A Com wrapper interface for <see cref="IProductInfo"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("6D84F557-1B35-4488-BDC4-B7EDD6968266")]
    public interface IProductInfoCom
    {
        /// <summary>
        /// The product name.
        /// </summary>
        string Product { get; }

        /// <summary>
        /// The product version number.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// A comma-separated list with the names of the installed product components
        /// (for example "Next Step, Office, Report Editor, Server").
        /// Attention: this does not have to be the complete list of all installed components. 
        /// </summary>
        string Components { get; }

        /// <summary>
        /// The product's main application (program), for example PJSiIdent.exe.
        /// </summary>
        string Application { get; }

        /// <summary>
        /// License string for this application instance, for example 5A0706 for PJ SiId6 Single
        /// </summary>
        string LicenseKey { get; }

        /// <summary>
        /// Identifier for this system.
        /// </summary>
        string SystemId { get; }

        /// <summary>
        /// The serial number.
        /// </summary>
        string SerialNumber { get; }
    }
}
