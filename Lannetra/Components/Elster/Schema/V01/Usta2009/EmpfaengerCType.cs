namespace Lannetra.Components.Elster.Schema.V01.Usta2009
{
    using BundeslandSType = global::Lannetra.Loge.Elstam.Simulator.Datenabholung.BundeslandSType;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class EmpfaengerCType {
        public EmpfaengerCType() {
            this.idField = EmpfaengerCTypeID.L;
        }

        private BundeslandSType zielField;
        private EmpfaengerCTypeID idField;

        /// <remarks/>
    [XmlElementAttribute(Order=0)]
        public BundeslandSType Ziel {
            get {
                return this.zielField;
            }
            set {
                this.zielField = value;
            }
        }

        /// <remarks/>
    [XmlAttributeAttribute()]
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
