namespace Lannetra.Components.Elster.Schema.V01.Usta2016
{
    using ErstellungType = global::Lannetra.Components.Elster.Schema.V01.Usta2010.ErstellungType;
    using KompressionSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.KompressionSType;
    using VerschluesselungSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerschluesselungSType;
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
    public class DateiCType {
        private VerschluesselungSType verschluesselungField;
        private KompressionSType kompressionField;
        private string datenGroesseField;
        private string transportSchluesselField;
        private ErstellungType erstellungField;

        /// <remarks/>
    [XmlElementAttribute(Order=0)]
        public VerschluesselungSType Verschluesselung {
            get {
                return this.verschluesselungField;
            }
            set {
                this.verschluesselungField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=1)]
        public KompressionSType Kompression {
            get {
                return this.kompressionField;
            }
            set {
                this.kompressionField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string DatenGroesse {
            get {
                return this.datenGroesseField;
            }
            set {
                this.datenGroesseField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=3)]
        public string TransportSchluessel {
            get {
                return this.transportSchluesselField;
            }
            set {
                this.transportSchluesselField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=4)]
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
