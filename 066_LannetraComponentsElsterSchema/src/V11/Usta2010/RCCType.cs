namespace Lannetra.Components.Elster.Schema.V11.Usta2010
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("RC", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public class RCCType {
        private RCCTypeRueckgabe rueckgabeField;
        private RCCTypeStack stackField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RCCTypeRueckgabe Rueckgabe {
            get {
                return this.rueckgabeField;
            }
            set {
                this.rueckgabeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RCCTypeStack Stack {
            get {
                return this.stackField;
            }
            set {
                this.stackField = value;
            }
        }
    }
}
