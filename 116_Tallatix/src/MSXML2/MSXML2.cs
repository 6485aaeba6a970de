namespace MSXML2
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier makes these local copies match the MSXML interfaces by Guid, so only the
    /// members used here need to be declared.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("2933BF95-7B36-11D2-B20E-00C04F983E60")]
    public interface IXMLDOMDocument2 : IXMLDOMDocument, IXMLDOMNode
    {
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNodeList selectNodes([MarshalAs(UnmanagedType.BStr), In] string queryString);
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode selectSingleNode([MarshalAs(UnmanagedType.BStr), In] string queryString);
    }

    [ComImport, DefaultMember("item"), Guid("2933BF83-7B36-11D2-B20E-00C04F983E60"), TypeIdentifier]
    public interface IXMLDOMNamedNodeMap : IEnumerable
    {
        [DispId(83)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode getNamedItem([MarshalAs(UnmanagedType.BStr), In] string name);
    }

    [ComImport, TypeIdentifier, Guid("2933BF81-7B36-11D2-B20E-00C04F983E60")]
    public interface IXMLDOMDocument : IXMLDOMNode
    {
    }

    [ComImport, TypeIdentifier, Guid("2933BF80-7B36-11D2-B20E-00C04F983E60")]
    public interface IXMLDOMNode
    {
        /// <summary>
        /// The DispIds inside each accessor have to match the MSXML IXMLDOMNode definition.
        /// </summary>
        IXMLDOMNamedNodeMap attributes
        {
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        string text
        {
            [DispId(24)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(24)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode selectSingleNode([MarshalAs(UnmanagedType.BStr), In] string queryString);
    }

    [ComImport, DefaultMember("item"), TypeIdentifier, Guid("2933BF82-7B36-11D2-B20E-00C04F983E60")]
    public interface IXMLDOMNodeList : IEnumerable
    {
        /// <summary>
        /// nextNode advances a cursor inside the list and returns null after the last node, so a
        /// single list object can be walked only once.
        /// </summary>
        [DispId(76)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode nextNode();
    }
}
