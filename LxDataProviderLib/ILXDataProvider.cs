/*
 * Declares the COM interface of a company data provider: SetCompany selects a company by a variant
 * key, and GetXML delivers data for a selection key as an XML DOM document.
 */
namespace LxDataProviderLib
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, TypeIdentifier, Guid("C4BAC096-43D9-4E0D-AD13-F931002376D6")]
    public interface ILXDataProvider
    {
        [DispId(1)]
        void SetCompany([MarshalAs(UnmanagedType.Struct), In] object vCompanyKey);
        /// <summary>
        /// The result comes back through pdispXMLDOMDocument, passed by reference as an IDispatch;
        /// vArg1 and vArg2 are extra variant arguments.
        /// </summary>
        [DispId(2)]
        void GetXML([MarshalAs(UnmanagedType.Struct), In] object vSelectKey, [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object pdispXMLDOMDocument, [MarshalAs(UnmanagedType.Struct), In] object vArg1, [MarshalAs(UnmanagedType.Struct), In] object vArg2);
    }
}
