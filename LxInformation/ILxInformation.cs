/*
 * Declares a late-bound COM interface for querying an application host: services and parameters
 * are looked up by a variant selector, and the active company's name comes back as a string.
 */
namespace LxInformation
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, Guid("AE014DEB-6E5A-463A-A72D-6281FF5FA9DE")]
    public interface ILxInformation
    {
        /// <summary>
        /// The service is returned as an IDispatch object, which a caller may cast to a more
        /// specific COM interface.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetService([MarshalAs(UnmanagedType.Struct), In] object vSelect);
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetParam([MarshalAs(UnmanagedType.Struct), In] object vSelect);
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActiveCompanyName();
    }
}
