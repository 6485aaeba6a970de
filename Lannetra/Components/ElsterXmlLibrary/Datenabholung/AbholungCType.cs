namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class AbholungCType {

        private string veranlagungsjahrField;

        private AbholungCTypeDownload DownloadField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string veranlagungsjahr {
            get {
                return this.veranlagungsjahrField;
            }
            set {
                this.veranlagungsjahrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AbholungCTypeDownload Download {
            get {
                return this.DownloadField;
            }
            set {
                this.DownloadField = value;
            }
        }
    }
}
