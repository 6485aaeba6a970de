namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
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
        
        [Ser.XmlElementAttribute(Order=0)]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=2)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=3)]
        public string Namensvorsatz {
            get {
                return this.namensvorsatzField;
            }
            set {
                this.namensvorsatzField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=4)]
        public string Namenszusatz {
            get {
                return this.namenszusatzField;
            }
            set {
                this.namenszusatzField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=5)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=6)]
        public string Hausnummer {
            get {
                return this.hausnummerField;
            }
            set {
                this.hausnummerField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=7)]
        public string HNrZusatz {
            get {
                return this.hNrZusatzField;
            }
            set {
                this.hNrZusatzField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=8)]
        public string AnschriftenZusatz {
            get {
                return this.anschriftenZusatzField;
            }
            set {
                this.anschriftenZusatzField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=9)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=10)]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                this.pLZField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=11)]
        public string AuslandsPLZ {
            get {
                return this.auslandsPLZField;
            }
            set {
                this.auslandsPLZField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=12)]
        public string Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=13)]
        public string PostfachOrt {
            get {
                return this.postfachOrtField;
            }
            set {
                this.postfachOrtField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=14)]
        public string Postfach {
            get {
                return this.postfachField;
            }
            set {
                this.postfachField = value;
            }
        }

		[Ser.XmlElementAttribute(Order=15)]
        public string PostfachPLZ {
            get {
                return this.postfachPLZField;
            }
            set {
                this.postfachPLZField = value;
            }
        }

		[Ser.XmlElementAttribute(Order=16)]
        public string GKPLZ {
            get {
                return this.gKPLZField;
            }
            set {
                this.gKPLZField = value;
            }
        }

		[Ser.XmlElementAttribute(Order=17)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }

		[Ser.XmlElementAttribute(Order=18)]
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
