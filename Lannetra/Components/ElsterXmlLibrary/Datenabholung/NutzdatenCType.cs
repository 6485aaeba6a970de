#pragma warning disable 1591

namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType {
        private DatenabholungCType datenabholungField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DatenabholungCType Datenabholung {
            get {
                return this.datenabholungField;
            }
            set {
                this.datenabholungField = value;
            }
        }
    }
}

#pragma warning restore 1591
