namespace Lannetra.Components.Elster.Schema.V01.Usta2011 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [Ser.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster {
        
        private TransferHeaderCType transferHeaderField;
        
        private NutzdatenblockCType[] datenTeilField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public TransferHeaderCType TransferHeader {
            get {
                return this.transferHeaderField;
            }
            set {
                this.transferHeaderField = value;
            }
        }
        
        [Ser.XmlArrayAttribute(Order=1)]
        [Ser.XmlArrayItemAttribute("Nutzdatenblock", IsNullable=false)]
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
