/*
 * Declares the browser control's COM automation interface for interop; type equivalence matches it
 * to the system type by its GUID.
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
    [Guid("d30c1661-cdaf-11d0-8a3e-00c04fc9e26e"), TypeIdentifier]
    [DefaultMember("Name"), ComImport]
    public interface IWebBrowser2 : IWebBrowserApp {
        /// <summary>
        /// Dispatched by DispId; navigates to the previous page in the history.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        void GoBack();
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
        /// <summary>
        /// Runs an OLE command on the browser. cmdexecopt controls user prompting, and the optional
        /// VARIANT references carry input and output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f6)]
        void ExecWB([In] OLECMDID cmdID, [In] OLECMDEXECOPT cmdexecopt, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object pvaIn, [Optional, In, Out, MarshalAs(UnmanagedType.Struct)] ref object pvaOut);
    }
}
