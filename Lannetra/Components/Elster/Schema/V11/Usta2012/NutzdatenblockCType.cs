namespace Lannetra.Components.Elster.Schema.V11.Usta2012
{
    using NutzdatenHeaderCType = global::Lannetra.Components.Elster.Schema.V11.Usta2018.NutzdatenHeaderCType;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenblockCType {

        private NutzdatenHeaderCType nutzdatenHeaderField;

        private NutzdatenCType nutzdatenField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NutzdatenHeaderCType NutzdatenHeader {
            get {
                return this.nutzdatenHeaderField;
            }
            set {
                this.nutzdatenHeaderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NutzdatenCType Nutzdaten {
            get {
                return this.nutzdatenField;
            }
            set {
                this.nutzdatenField = value;
            }
        }
    }
}
