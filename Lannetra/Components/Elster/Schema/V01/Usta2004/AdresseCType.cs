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
    public class AdresseCType {

        private string bezeichnungField;

        private string nameField;

        private string vornameField;

        private string namensvorsatzField;

        private string namenszusatzField;

        private string strField;

        private string hausnummerField;

        private string hNrZusatzField;

        private string anschriftenZusatzField;

        private string ortField;

        private string pLZField;

        private string auslandsPLZField;

        private string landField;

        private string postfachOrtField;

        private string postfachField;

        private string postfachPLZField;

        private string gKPLZField;

        private string telefonField;

        private string emailField;

        /// <remarks/>
        [XmlElement(Order=0)]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=2)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=3)]
        public string Namensvorsatz {
            get {
                return this.namensvorsatzField;
            }
            set {
                this.namensvorsatzField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=4)]
        public string Namenszusatz {
            get {
                return this.namenszusatzField;
            }
            set {
                this.namenszusatzField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=5)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=6)]
        public string Hausnummer {
            get {
                return this.hausnummerField;
            }
            set {
                this.hausnummerField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=7)]
        public string HNrZusatz {
            get {
                return this.hNrZusatzField;
            }
            set {
                this.hNrZusatzField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=8)]
        public string AnschriftenZusatz {
            get {
                return this.anschriftenZusatzField;
            }
            set {
                this.anschriftenZusatzField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=9)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=10)]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                this.pLZField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=11)]
        public string AuslandsPLZ {
            get {
                return this.auslandsPLZField;
            }
            set {
                this.auslandsPLZField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=12)]
        public string Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=13)]
        public string PostfachOrt {
            get {
                return this.postfachOrtField;
            }
            set {
                this.postfachOrtField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=14)]
        public string Postfach {
            get {
                return this.postfachField;
            }
            set {
                this.postfachField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=15)]
        public string PostfachPLZ {
            get {
                return this.postfachPLZField;
            }
            set {
                this.postfachPLZField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=16)]
        public string GKPLZ {
            get {
                return this.gKPLZField;
            }
            set {
                this.gKPLZField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=17)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=18)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
}
