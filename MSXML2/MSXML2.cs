/*
 * Declares COM interfaces matched to MSXML by Guid and DispId, and implements them in managed
 * classes over System.Xml. DOMDocumentClass holds an XmlDocument. Each node it hands out is a new
 * DOMNode around an XmlNode, and DOMNode.Of keeps a missing node as null. Node lists copy their
 * matches and serve them through a cursor. Attribute maps wrap the live XmlAttributeCollection.
 */
namespace MSXML2
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml;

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
        [DispId(58)]
        bool loadXML([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    [ComImport, TypeIdentifier, Guid("2933BF86-7B36-11D2-B20E-00C04F983E60")]
    public interface IXMLDOMElement : IXMLDOMNode
    {
        [DispId(68)]
        void setAttribute([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.Struct), In] object value);
    }

    /// <summary>
    /// With ComImport and CoClass, writing new DOMDocument() in C# creates a DOMDocumentClass.
    /// </summary>
    [ComImport, CoClass(typeof(DOMDocumentClass)), Guid("2933BF95-7B36-11D2-B20E-00C04F983E60")]
    public interface DOMDocument : IXMLDOMDocument2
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
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode appendChild([MarshalAs(UnmanagedType.Interface), In] IXMLDOMNode newChild);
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

    /// <summary>
    /// Stand-in for the MSXML document object (there is no MSXML here): the DOM members named above over
    /// System.Xml. Nodes are handed out as <see cref="DOMNode"/>; a node appended from another document is copied in.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class DOMDocumentClass : DOMNode, DOMDocument
    {
        /// <summary>
        /// Starts with an empty XmlDocument, so selections find nothing until loadXML succeeds.
        /// </summary>
        public DOMDocumentClass() : base(new XmlDocument())
        {
        }

        public bool loadXML(string bstrXML)
        {
            // Only XmlException is turned into false; any other exception from LoadXml still
            // propagates.
            try
            {
                ((XmlDocument)Node).LoadXml(bstrXML);
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        public IXMLDOMNodeList selectNodes(string queryString)
        {
            // The matches are copied into a list here, so the returned list is a snapshot and
            // later edits to the document do not change it.
            return new DOMNodeList(Node.SelectNodes(queryString));
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class DOMNode : IXMLDOMElement
    {
        protected internal DOMNode(XmlNode node)
        {
            Node = node;
        }

        protected internal XmlNode Node { get; private set; }

        /// <summary>
        /// Turning a null XmlNode into null, not into a wrapper, is what lets callers test a lookup
        /// result against null.
        /// </summary>
        internal static DOMNode Of(XmlNode node)
        {
            return node == null ? null : new DOMNode(node);
        }

        public IXMLDOMNamedNodeMap attributes
        {
            // XmlNode.Attributes is null for nodes that are not elements, such as the document
            // itself, so this returns null for them. Each read returns a new map over the same
            // live collection.
            get { return Node.Attributes == null ? null : new DOMNamedNodeMap(Node.Attributes); }
        }

        public string text
        {
            get { return Node.InnerText; }
            // Setting text replaces all children of the node with a single text node.
            set { Node.InnerText = value; }
        }

        public IXMLDOMNode selectSingleNode(string queryString)
        {
            // The XPath is evaluated relative to this node, and only the first match in document
            // order is returned.
            return Of(Node.SelectSingleNode(queryString));
        }

        public IXMLDOMNode appendChild(IXMLDOMNode newChild)
        {
            // newChild must be a DOMNode; any other IXMLDOMNode implementation makes this cast
            // throw InvalidCastException.
            XmlNode child = ((DOMNode)newChild).Node;
            // OwnerDocument is null for the document node itself, so the document is used as the
            // owner.
            XmlDocument owner = Node as XmlDocument ?? Node.OwnerDocument;
            if (child.OwnerDocument != owner)
            {
                // A node from another document is deep-copied. The source stays in its document,
                // and the returned wrapper points at the copy.
                child = owner.ImportNode(child, true);
            }
            // A node that already has a parent in this document is moved, not duplicated.
            return Of(Node.AppendChild(child));
        }

        /// <summary>
        /// Throws InvalidCastException unless this wraps an element. The value is formatted with
        /// the invariant culture, so 1.5 is written as "1.5" whatever the current culture is.
        /// </summary>
        public void setAttribute(string name, object value)
        {
            ((XmlElement)Node).SetAttribute(name, Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }

    internal sealed class DOMNodeList : IXMLDOMNodeList
    {
        private readonly List<XmlNode> _nodes;
        /// <summary>
        /// Index of the next node that nextNode returns; it stops at the list's count.
        /// </summary>
        private int _next;

        public DOMNodeList(XmlNodeList nodes)
        {
            _nodes = nodes.Cast<XmlNode>().ToList();
        }

        public IXMLDOMNode nextNode()
        {
            // With two matches, the calls return the first node, the second node, and then null on
            // every later call.
            return _next < _nodes.Count ? DOMNode.Of(_nodes[_next++]) : null;
        }

        public IEnumerator GetEnumerator()
        {
            // Enumeration starts at the first node each time and neither reads nor moves the
            // nextNode cursor.
            return _nodes.Select(DOMNode.Of).GetEnumerator();
        }
    }

    internal sealed class DOMNamedNodeMap : IXMLDOMNamedNodeMap
    {
        private readonly XmlAttributeCollection _attributes;

        public DOMNamedNodeMap(XmlAttributeCollection attributes)
        {
            _attributes = attributes;
        }

        public IXMLDOMNode getNamedItem(string name)
        {
            // The collection's string indexer yields null for an absent name, and Of passes that
            // null through.
            return DOMNode.Of(_attributes[name]);
        }

        public IEnumerator GetEnumerator()
        {
            // Each enumeration creates new wrappers over the current attributes.
            return _attributes.Cast<XmlNode>().Select(DOMNode.Of).GetEnumerator();
        }
    }
}
