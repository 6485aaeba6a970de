/*
 * Builds a bindable list of data-exchange history rows from two XML strings that the constructor
 * fetches once from the datacenter's transport. The import and export lists are each parsed into
 * their own XmlDocument, or left null when the transport returns nothing or fails with one of two
 * tolerated COM error codes. Refresh must be called to fill the list: it clears it and adds one
 * Row per Import or Export element, or a single placeholder row when there is nothing to show.
 * CreateImportsDocument and CreateExportsDocument change those same cached documents, so their
 * effect shows up in later Refresh calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace Tallatix.DataExchange
{
    /// <summary>
    /// Liste der Datenaustausch Datei Einträge
    /// </summary>
    public class HistoryCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Parsed import history. It is null when the transport returned null, an empty string or a
        /// tolerated COM error, and Refresh treats that like an empty list.
        /// </summary>
        private XmlDocument _xmlImportsDocument;
        private XmlDocument _xmlExportsDocument;
        /// <summary>
        /// Icon handed to every import and export row; a row returns it from Transport only when
        /// its Transport element reads mail.
        /// </summary>
        private Image _image;

        /// <summary>
        /// Both lists are fetched here, so a failing transport surfaces when the collection is
        /// created rather than in Refresh.
        /// </summary>
        internal HistoryCollection(Datacenter40 datacenter)
        {
            Datatransport.IDatatransport dt = datacenter.Datatransport;

            string HistoryImportString = string.Empty;
            string HistoryExportString = string.Empty;

            try
            {
                HistoryImportString = dt.GetHistoryImportList();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // Only these two error codes are swallowed and leave the string empty. Any other
                // COM error propagates, and no collection is created.
                if (ex.ErrorCode != -2147220987 &&
                    ex.ErrorCode != -2147220989)
                    throw ex;
            }

            if (HistoryImportString != null &&
                HistoryImportString.Length > 0)
            {
                _xmlImportsDocument = new XmlDocument();
                // Clearing the resolver keeps LoadXml from fetching external DTDs or entities
                // referenced in the returned text.
                _xmlImportsDocument.XmlResolver = null;
                // Malformed text throws XmlException here and aborts construction.
                _xmlImportsDocument.LoadXml(HistoryImportString);
            }

            try
            {
                HistoryExportString = dt.GetHistoryExportList();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (ex.ErrorCode != -2147220987 &&
                    ex.ErrorCode != -2147220989)
                    throw ex;
            }

            if (HistoryExportString != null &&
                HistoryExportString.Length > 0)
            {
                _xmlExportsDocument = new XmlDocument();
                _xmlExportsDocument.XmlResolver = null;
                _xmlExportsDocument.LoadXml(HistoryExportString);
            }
        }

        /// <summary>
        /// Accepts any object; Refresh only ever passes Row instances.
        /// </summary>
        public int Add(object value)
        {
            return base.List.Add(value);
        }

        public object this[int index]
        {
            get
            {
                return base.List[index];
            }
            set
            {
                // Funktion nicht implementiert.
            }
        }

        /// <summary>
        /// Bild des Mail-Icons.
        /// </summary>
        public Image ImageMail
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// Refresh füllt die Liste mit Elemente.
        /// </summary>
        /// <returns>true if list contain elements</returns>
        public bool Refresh(NodeType nodeType)
        {
            // Clearing first means each call rebuilds the rows from the cached documents instead
            // of appending to earlier ones.
            Clear();

            switch (nodeType)
            {
                case NodeType.import:
                    if (_xmlImportsDocument != null)
                    {
                        XmlNodeList nodes = _xmlImportsDocument.SelectNodes("Imports/Import");
                        if (nodes.Count == 0)
                        {
                            // The placeholder row gives the bound list one line whose Description
                            // is the no-records hint. Breaking out of the switch ends at the final
                            // return false.
                            Add(new Row(NodeType.empty, null, null));
                            break;
                        }
                        else
                        {
                            foreach (XmlNode node in nodes)
                                Add(new Row(NodeType.import, node, this.ImageMail));

                            return true;
                        }
                    }
                    else
                    {
                        // When no import list was loaded at all, the result is the same as for an
                        // empty one.
                        Add(new Row(NodeType.empty, null, null));
                        break;
                    }

                case NodeType.export:
                    if (_xmlExportsDocument != null)
                    {
                        XmlNodeList nodes = _xmlExportsDocument.SelectNodes("Exports/Export");
                        if (nodes.Count == 0)
                        {
                            Add(new Row(NodeType.empty, null, null));
                            break;
                        }
                        else
                        {
                            foreach (XmlNode node in nodes)
                                Add(new Row(NodeType.export, node, this.ImageMail));

                            return true;
                        }
                    }
                    else
                    {
                        Add(new Row(NodeType.empty, null, null));
                        break;
                    }

                // This value is 3, the union of import (1) and export (2). Imports are added
                // before exports, so with 2 imports and 1 export the rows are import, import,
                // export, and the method returns true.
                case NodeType.importAndexport:
                    bool ret = false;
                    if (this._xmlImportsDocument != null)
                    {
                        XmlNodeList nodes = this._xmlImportsDocument.SelectNodes("Imports/Import");
                        if (nodes.Count > 0)
                        {
                            foreach (XmlNode node in nodes)
                                Add(new Row(NodeType.import, node, this.ImageMail));
                            ret = true;
                        }
                    }

                    if (this._xmlExportsDocument != null)
                    {
                        XmlNodeList nodes = this._xmlExportsDocument.SelectNodes("Exports/Export");
                        if (nodes.Count > 0)
                        {
                            foreach (XmlNode node in nodes)
                                Add(new Row(NodeType.export, node, this.ImageMail));
                            ret = true;
                        }
                    }

                    // A single placeholder is added only when neither source yielded a row. A
                    // missing source does not add a placeholder of its own.
                    if (ret == false)
                        Add(new Row(NodeType.empty, null, null));
                    return ret;
            }
            // The import and export cases reach this after adding a placeholder. NodeType.empty
            // matches no case, so it also ends here and leaves the list with no rows at all.
            return false; 
        }

        public XmlDocument CreateImportsDocument(XmlNode node)
        {
            // Needs a loaded imports document, otherwise the null field throws. RemoveAll also
            // drops the root's attributes. The node must belong to this document, created or
            // imported by it, or AppendChild throws ArgumentException.
            _xmlImportsDocument.DocumentElement.RemoveAll();
            _xmlImportsDocument.DocumentElement.AppendChild(node);

            return _xmlImportsDocument;
        }

        public XmlDocument CreateExportsDocument(XmlNode node)
        {
            // The same rules apply as for imports. The cached document is changed in place, so a
            // later Refresh(NodeType.export) shows only this node.
            _xmlExportsDocument.DocumentElement.RemoveAll();
            _xmlExportsDocument.DocumentElement.AppendChild(node);

            return _xmlExportsDocument;
        }

        public enum NodeType
        {
            empty = 0,
            import = 1,
            export = 2,
            importAndexport = import | export
        }
        #region Row

        /// <summary>
        /// Read-only view over one history element; each property selects a child element by name
        /// and returns its text.
        /// </summary>
        protected class Row
        {
            private NodeType _nodeType;
            private XmlNode _node;
            private Image _image;

            public Row(NodeType nodeType, XmlNode node, Image image)
            {
                _nodeType = nodeType;
                _node = node;
                _image = image;
            }

            /// <summary>
            /// Beschreibung des Datenaustausch Datei Eintrags
            /// </summary>
            public object Description
            {
                // Only Description passes true, so a placeholder row shows the hint in this column
                // and empty strings in all others.
                get { return Select("Description", true); }
            }

            /// <summary>
            /// Kommentar des Datenaustausch Datei Eintrags
            /// </summary>
            public object Comment
            {
                get { return Select("Comment", false); }
            }

            public object CurrentNumber
            {
                get { return Select("CurrentNumber", false); }
            }

            /// <summary>
            /// Nutzer, der den Export ausgeführt hat
            /// </summary>
            public object ExportUser
            {
                get { return Select("ExportUser", false); }
            }

            public object ImportUser
            {
                get { return Select("ImportUser", false); }
            }

            /// <summary>
            /// Erstellungsdatum
            /// </summary>
            public object CreationDate
            {
                get
                {
                    // An empty or missing date yields an empty string, and the converter is not
                    // called.
                    string s = Select("CreationDate", false);
                    if (string.IsNullOrEmpty(s))
                        return "";
                    else
                        return HelperMethods.ConvertDateStringToSystemFormat(s);
                }
            }

            /// <summary>
            /// Importdatum
            /// </summary>
            public object ImportDate
            {
                get 
                {
                    string s = Select("ImportDate", false);
                    if (string.IsNullOrEmpty(s))
                        return "";
                    else
                        return HelperMethods.ConvertDateStringToSystemFormat(s);
                }
            }

            public Image Transport
            {
                get 
                {
                    // Select returns an empty string rather than null, so ToLower always has a
                    // string. Lowering first means Mail or MAIL also match. Placeholder rows hold
                    // no image and so never return one.
                    if (this._image != null && (Select("Transport", false).ToLower()) == "mail")
                        return this._image;
                    else 
                        return null;
                }
            }

            /// <summary>
            /// Zeile des Datenaustausch Datei Eintrag, 
            /// nutzbar für selektion
            /// </summary>
            public object Data
            {
                get { return _node; }
            }

            /// <summary>
            /// A missing child element makes SelectSingleNode return null, and the resulting
            /// exception is caught. Absent fields therefore read as empty strings instead of
            /// throwing.
            /// </summary>
            private string Select(string path, bool hint)
            {
                try
                {
                    if (_nodeType == NodeType.empty)
                       return (hint ? "Keine Datensätze vorhanden." : string.Empty);
                    else
                        return _node.SelectSingleNode(path).InnerText;
                }
                catch (Exception )
                {
                    return string.Empty;
                }
            }
        }
        #endregion Row
    }
}
