namespace Lannetra.Components.Elster.Schema.V01.Usta2011 {
    using BundeslandSType = global::Lannetra.Loge.Elstam.Simulator.Datenabholung.BundeslandSType;
    using EmpfaengerCTypeID = global::Lannetra.Components.Elster.Schema.V01.Usta2010.EmpfaengerCTypeID;
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class EmpfaengerCType {
        
        private BundeslandSType zielField;
        
        private EmpfaengerCTypeID idField = EmpfaengerCTypeID.L;
        
        [Ser.XmlElementAttribute(Order=0)]
        public BundeslandSType Ziel {
            get {
                return this.zielField;
            }
            set {
                this.zielField = value;
            }
        }
        
        [Ser.XmlAttributeAttribute()]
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
