namespace Lannetra.Components.Elster.Schema.V01.Usta2006
{
    using ErstellungType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.ErstellungType;
    using VerschluesselungSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerschluesselungSType;
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    /// <remarks/>
    public class DateiCType {

        private VerschluesselungSType verschluesselungField;

        private KompressionSType kompressionField;

        private string datenGroesseField;

        private string transportSchluesselField;

        private ErstellungType erstellungField;

        /// <remarks/>
        [XmlElement(Order=0)]
        public VerschluesselungSType Verschluesselung {
            get {
                return this.verschluesselungField;
            }
            set {
                this.verschluesselungField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=1)]
        public KompressionSType Kompression {
            get {
                return this.kompressionField;
            }
            set {
                this.kompressionField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=2, DataType="positiveInteger")]
        public string DatenGroesse {
            get {
                return this.datenGroesseField;
            }
            set {
                this.datenGroesseField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=3)]
        public string TransportSchluessel {
            get {
                return this.transportSchluesselField;
            }
            set {
                this.transportSchluesselField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=4)]
        public ErstellungType Erstellung {
            get {
                return this.erstellungField;
            }
            set {
                this.erstellungField = value;
            }
        }
    }
}
