namespace Lannetra.Components.Elster.Schema.V11.Usta2013
{
    using NDH_HerstellerCType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.NDH_HerstellerCType;
    using RCCType = global::Lannetra.Components.Elster.Schema.V11.Usta2007.RCCType;
    using ZusatzCType = global::Lannetra.Components.Elster.Schema.V11.Usta2007.ZusatzCType;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("NutzdatenHeader", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public class NutzdatenHeaderCType {

        private string nutzdatenTicketField;

        private NDH_EmpfaengerCType empfaengerField;

        private NDH_HerstellerCType herstellerField;

        private string datenLieferantField;

        private RCCType rcField;

        private ZusatzCType zusatzField;

        private headerVersionSType versionField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NutzdatenTicket {
            get {
                return this.nutzdatenTicketField;
            }
            set {
                this.nutzdatenTicketField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NDH_EmpfaengerCType Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NDH_HerstellerCType Hersteller {
            get {
                return this.herstellerField;
            }
            set {
                this.herstellerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public RCCType RC {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ZusatzCType Zusatz {
            get {
                return this.zusatzField;
            }
            set {
                this.zusatzField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public headerVersionSType version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
