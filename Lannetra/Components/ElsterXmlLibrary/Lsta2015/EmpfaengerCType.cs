namespace Lannetra.Components.ElsterXmlLibrary.Lsta2015 {
    using BundeslandSType = global::Lannetra.Loge.Elstam.Simulator.Datenabholung.BundeslandSType;
    using EmpfaengerCTypeID = global::Lannetra.Components.Elster.Schema.V01.Usta2010.EmpfaengerCTypeID;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class EmpfaengerCType : Lannetra.Components.ElsterInterfaces.V2.IElsterEmpfaenger {

        object Lannetra.Components.ElsterInterfaces.V2.IElsterEmpfaenger.Ziel { get { return this.Ziel; } }
        object Lannetra.Components.ElsterInterfaces.V2.IElsterEmpfaenger.Id { get { return this.id; } }

        private BundeslandSType zielField;

        private EmpfaengerCTypeID idField;

        public EmpfaengerCType() {
            this.idField = EmpfaengerCTypeID.L;
        }
        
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
