namespace Lannetra.Components.Elster.Schema.V01.Usta2004
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MandantCType {

        private string nameField;

        private string vornameField;

        private string mandantenNrField;

        private string bearbeiterkennzeichenField;

        /// <remarks/>
        [XmlElement(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=1)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=2)]
        public string MandantenNr {
            get {
                return this.mandantenNrField;
            }
            set {
                this.mandantenNrField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=3)]
        public string Bearbeiterkennzeichen {
            get {
                return this.bearbeiterkennzeichenField;
            }
            set {
                this.bearbeiterkennzeichenField = value;
            }
        }
    }
}
