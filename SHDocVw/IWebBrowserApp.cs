/*
 * Declares the base browser-application COM interface that IWebBrowser2 extends, identified by its
 * GUID for type-equivalent interop.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

// Types
namespace SHDocVw {
    [Guid("0002df05-0000-0000-c000-000000000046"), TypeIdentifier]
    [DefaultMember("Name"), ComImport]
    public interface IWebBrowserApp : IWebBrowser {
        /// <summary>
        /// DispId 0 makes Name the default member used by COM automation.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
    }
}
