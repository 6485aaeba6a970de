namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class AnfrageCType {

        private string agstnrField;

        private string veranlagungsjahrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string agstnr {
            get {
                return this.agstnrField;
            }
            set {
                this.agstnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string veranlagungsjahr {
            get {
                return this.veranlagungsjahrField;
            }
            set {
                this.veranlagungsjahrField = value;
            }
        }
    }
}
