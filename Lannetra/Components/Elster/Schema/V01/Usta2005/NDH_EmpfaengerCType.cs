namespace Lannetra.Components.Elster.Schema.V01.Usta2005
{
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
    public class NDH_EmpfaengerCType {
        private EmpfaengerIDSType idField;
        private string valueField;

        /// <remarks/>
    [XmlAttributeAttribute()]
        public EmpfaengerIDSType id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
    [XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
