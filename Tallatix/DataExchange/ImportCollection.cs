/*
 * Loads the list of data-exchange files available for import from the datacenter's transport and
 * exposes them as a bindable list of rows. The constructor asks the transport for an XML list
 * using the adjusted program id, the company GUID and the configured import folder.
 * Refresh(string) repeats that query for another folder and replaces the cached document. Refresh
 * then clears the list and adds one Row per ImportItem element, or a single placeholder row when
 * there are none. CreateDocument rewrites the same cached document, so its effect carries into
 * later refreshes.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Tallatix.DataExchange
{
    /// <summary>
    /// Liste der Datenaustausch Import Dateien
    /// </summary>
    public class ImportCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Kept so that Refresh(string) can query the transport again for the same program and
        /// company.
        /// </summary>
        private Datacenter40 _datacenter;
        private XmlDocument _xmlImportDocument;

        internal ImportCollection(Datacenter40 datacenter)
        {
            Datatransport.IDatatransport dt = datacenter.Datatransport;

            string ImportString = string.Empty;

            try
            {
                string programId = datacenter.ProgramId;

                // Before the query, some program ids are widened to a pipe-separated group; see
                // AdjustProgramId.
                AdjustProgramId(ref programId);
                
                // The "D" format writes the GUID as 32 hex digits in hyphen-separated groups
                // without braces. The empty strings and the final 1 are passed as they stand.
                ImportString = dt.GetImportList(programId, "", datacenter.CompanyGuid.ToString("D"), datacenter.Options.ImportFolder, "", 1);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // Every COM error propagates; unlike the history list, no error code is tolerated.
                throw ex;
            }

            _datacenter = datacenter;

            if (ImportString != null &&
                ImportString.Length > 0)
            {
                _xmlImportDocument = new XmlDocument();
                // Clearing the resolver keeps LoadXml from fetching external DTDs or entities.
                _xmlImportDocument.XmlResolver = null;
                _xmlImportDocument.LoadXml(ImportString);
            }
        }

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
        /// Refresh liest die Datei des Datenaustausch Dateien, füllt die Liste mit Elemente.
        /// </summary>
        /// <returns>true if list contain elements</returns>
        public bool Refresh()
        {
            // Clearing first rebuilds the rows from the cached document on each call.
            Clear();

            if (_xmlImportDocument != null)
            {
                XmlNodeList nodes = _xmlImportDocument.SelectNodes("ImportItems/ImportItem");
                if (nodes.Count == 0)
                {
                    // A Row with a null node is the placeholder; its Description shows the
                    // no-records hint.
                    Add(new Row(null));
                    return false;
                }
                foreach (XmlNode node in nodes)
                    Add(new Row(node));
                return true;
            }
            Add(new Row(null));
            return false;
        }

        /// <summary>
        /// do the internal refresh with user given importfolder
        /// </summary>
        /// <param name="importFolder">importfolder</param>
        /// <returns>true if list contain elements</returns>
        public bool Refresh(string importFolder)
        {
            string ImportString = string.Empty;
            try
            {
                Datatransport.IDatatransport dt = _datacenter.Datatransport;

                string programId = _datacenter.ProgramId;

                AdjustProgramId(ref programId);
            
                // This is the constructor's query, with the caller's folder in place of the
                // configured one.
                ImportString = dt.GetImportList(programId, "", _datacenter.CompanyGuid.ToString("D"), importFolder, "", 1);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                throw ex;
            }

            if (ImportString != null &&
                ImportString.Length > 0)
            {
                // The existing document is reused and reloaded; when the new list is empty, the
                // previous content is dropped.
                if (_xmlImportDocument == null)
                {
                    _xmlImportDocument = new XmlDocument();
                    _xmlImportDocument.XmlResolver = null;
                }
                _xmlImportDocument.LoadXml(ImportString);
            }
            else
                _xmlImportDocument = null;

            // The parameterless Refresh then turns the reloaded or cleared document into rows.
            return this.Refresh();
        }


        /// <summary>
        /// The comparison ignores case: "bhstd", "QBW" or "Be" all become "BHPRO|BHSTD|QBW|BE", and
        /// "lgpro" becomes "LGPRO|Tallatix mitarbeiter". Any other id, such as "XYZ", is left
        /// unchanged. A null id throws NullReferenceException at ToUpper.
        /// </summary>
        protected void AdjustProgramId(ref string programId)
        {
            string pId = programId.ToUpper();

            if (pId == "BHSTD" || pId == "BHPRO" || pId == "QBW" || pId == "BE")
                programId = "BHPRO|BHSTD|QBW|BE";
            else if (pId == "TALLATIX MITARBEITER" || pId == "LGPRO")
                programId = "LGPRO|Tallatix mitarbeiter";
        }


        /// <summary>
        /// Replaces the document content with the given node and returns the shared document;
        /// throws when no import list is loaded.
        /// </summary>
        public XmlDocument CreateDocument(XmlNode node)
        {
            _xmlImportDocument.DocumentElement.RemoveAll();
            _xmlImportDocument.DocumentElement.AppendChild(node);

            return _xmlImportDocument;
        }

        #region Row

        /// <summary>
        /// Read-only view over one ImportItem element; a null node marks the placeholder row.
        /// </summary>
        protected class Row
        {
            private XmlNode _node;

            public Row(XmlNode node)
            {
                _node = node;
            }

            /// <summary>
            /// Beschreibung des Datenaustausch Datei Eintrags
            /// </summary>
            public object Description
            {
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

            /// <summary>
            /// Erstellungsdatum
            /// </summary>
            public object CreationDate
            {
                get 
                {
                    // An empty or missing date returns an empty string, and the converter is not
                    // called.
                    string s = Select("CreationDate", false);
                    if (string.IsNullOrEmpty(s))
                        return "";
                    else
                        return HelperMethods.ConvertDateStringToSystemFormat(s);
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
            /// A missing child element makes SelectSingleNode return null, and the exception is
            /// caught. Such fields read as empty strings.
            /// </summary>
            private string Select(string path, bool hint)
            {
                try
                {
                    if (_node == null)
                    {
                        return (hint ? "Keine Datensätze vorhanden." : string.Empty);
                    }
                    return _node.SelectSingleNode(path).InnerText;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        #endregion Row
    }
}
