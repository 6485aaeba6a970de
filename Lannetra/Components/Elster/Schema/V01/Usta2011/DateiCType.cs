namespace Lannetra.Components.Elster.Schema.V01.Usta2011 {
    using KompressionSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.KompressionSType;
    using VerschluesselungSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerschluesselungSType;
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class DateiCType {
        
        private VerschluesselungSType verschluesselungField;
        
        private KompressionSType kompressionField;
        
        private string datenGroesseField;
        
        private string transportSchluesselField;
        
        private ErstellungType erstellungField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public VerschluesselungSType Verschluesselung {
            get {
                return this.verschluesselungField;
            }
            set {
                this.verschluesselungField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=1)]
        public KompressionSType Kompression {
            get {
                return this.kompressionField;
            }
            set {
                this.kompressionField = value;
            }
        }
        
		[Ser.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string DatenGroesse {
            get {
                return this.datenGroesseField;
            }
            set {
                this.datenGroesseField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=3)]
        public string TransportSchluessel {
            get {
                return this.transportSchluesselField;
            }
            set {
                this.transportSchluesselField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=4)]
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
