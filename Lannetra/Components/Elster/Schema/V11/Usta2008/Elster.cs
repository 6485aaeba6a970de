namespace Lannetra.Components.Elster.Schema.V11.Usta2008
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public class Elster {

        private TransferHeaderCType transferHeaderField;

        private NutzdatenblockCType[] datenTeilField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TransferHeaderCType TransferHeader {
            get {
                return this.transferHeaderField;
            }
            set {
                this.transferHeaderField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Nutzdatenblock", IsNullable=false)]
        public NutzdatenblockCType[] DatenTeil {
            get {
                return this.datenTeilField;
            }
            set {
                this.datenTeilField = value;
            }
        }
    }
}
