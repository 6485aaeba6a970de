namespace Lannetra.Components.ElsterXmlLibrary.Elstam
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten")]
    public class Freibetrag {

        private int jahrField;

        private int monatField;

        private decimal wocheField;

        private decimal tagField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int jahr {
            get {
                return this.jahrField;
            }
            set {
                this.jahrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int monat {
            get {
                return this.monatField;
            }
            set {
                this.monatField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal woche {
            get {
                return this.wocheField;
            }
            set {
                this.wocheField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
    }
}
