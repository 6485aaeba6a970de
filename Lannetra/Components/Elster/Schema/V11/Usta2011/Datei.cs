namespace Lannetra.Components.Elster.Schema.V11.Usta2011
{
    using DateiErstellung = global::Lannetra.Components.Elster.Schema.V11.Usta2012.DateiErstellung;
    using VerschluesselungSType = global::Lannetra.Components.Elster.Schema.V11.Usta2011_2.VerschluesselungSType;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public class Datei {

        private VerschluesselungSType verschluesselungField;

        private KompressionSType kompressionField;

        private string transportSchluesselField;

        private DateiErstellung erstellungField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VerschluesselungSType Verschluesselung {
            get {
                return this.verschluesselungField;
            }
            set {
                this.verschluesselungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KompressionSType Kompression {
            get {
                return this.kompressionField;
            }
            set {
                this.kompressionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TransportSchluessel {
            get {
                return this.transportSchluesselField;
            }
            set {
                this.transportSchluesselField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DateiErstellung Erstellung {
            get {
                return this.erstellungField;
            }
            set {
                this.erstellungField = value;
            }
        }
    }
}
