/*
 * Exposes proxy settings to COM by deriving from ProxyInfo and implementing IProxyInfoCom
 * explicitly. Each getter reads the inherited value through base and converts it to the
 * interface's type. BusinessPlatformCom.ProxyInfo builds instances via
 * ProxyInfo.GetProxyInfo<ProxyInfoCom>().
 */
using Valvavel.ServiceCloud.Core;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.ComWrapper
{
    /// <summary>
    /// A proxy info object. To retireve the proxy info, please use <see cref="IBusinessPlatformCom.ProxyInfo"/>.
    /// </summary>
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2E58B1F1-A744-4333-A333-F99720592DFE")]
    public sealed class ProxyInfoCom : ProxyInfo, IProxyInfoCom
    {
        #region IProxyInfoCom Members

        /// <summary>
        /// Explicit implementation keeps these getters reachable only through an IProxyInfoCom
        /// reference.
        /// </summary>
        bool IProxyInfoCom.UseSystemProxy
        {
            get { return base.UseSystemProxy; }
        }

        int IProxyInfoCom.Mode
        {
            // The cast hands COM callers the numeric value of Mode.
            get { return (int)base.Mode; }
        }

        string IProxyInfoCom.Address
        {
            get { return base.Address; }
        }

        int IProxyInfoCom.Port
        {
            // Cast to int to match the interface's int Port.
            get { return (int)base.Port; }
        }

        bool IProxyInfoCom.NoLocal
        {
            get { return base.NoLocal; }
        }

        string IProxyInfoCom.Exclude
        {
            get { return base.Exclude; }
        }

        #endregion
    }
}
