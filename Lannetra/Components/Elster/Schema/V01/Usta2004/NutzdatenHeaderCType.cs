namespace Lannetra.Components.Elster.Schema.V01.Usta2004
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
    [XmlRootAttribute("NutzdatenHeader", Namespace = "http://www.elster.de/2002/XMLSchema", IsNullable = false)]
    public class NutzdatenHeaderCType {
        private string nutzdatenTicketField;
        private NDH_EmpfaengerCType empfaengerField;
        private NutzdatenHeaderCTypeSigUser sigUserField;
        private NDH_HerstellerCType herstellerField;
        private string datenLieferantField;
        private NDH_RCCType rcField;
        private NDH_ZusatzCType zusatzField;
        private NutzdatenHeaderCTypeVersion versionField;

        /// <remarks/>
    [XmlElementAttribute(Order=0)]
        public string NutzdatenTicket {
            get {
                return this.nutzdatenTicketField;
            }
            set {
                this.nutzdatenTicketField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=1)]
        public NDH_EmpfaengerCType Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=2)]
        public NutzdatenHeaderCTypeSigUser SigUser {
            get {
                return this.sigUserField;
            }
            set {
                this.sigUserField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=3)]
        public NDH_HerstellerCType Hersteller {
            get {
                return this.herstellerField;
            }
            set {
                this.herstellerField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=4)]
        public string DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=5)]
        public NDH_RCCType RC {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=6)]
        public NDH_ZusatzCType Zusatz {
            get {
                return this.zusatzField;
            }
            set {
                this.zusatzField = value;
            }
        }

        /// <remarks/>
    [XmlAttributeAttribute()]
        public NutzdatenHeaderCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
