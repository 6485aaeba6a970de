namespace Lannetra.Components.Elster.Schema.V11.Usta2007 {
    using BundeslandSType = global::Lannetra.Components.Elster.Schema.V11.Usta2012.BundeslandSType;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class EmpfaengerCType {
        private BundeslandSType zielField;
        private EmpfaengerCTypeID idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BundeslandSType Ziel {
            get {
                return this.zielField;
            }
            set {
                this.zielField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EmpfaengerCTypeID id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
