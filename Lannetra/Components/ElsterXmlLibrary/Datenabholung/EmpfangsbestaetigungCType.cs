namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class EmpfangsbestaetigungCType {

        private string veranlagungsjahrField;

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
    }
}
