namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class MandantCType {
        
        private string nameField;
        
        private string vornameField;
        
        private string mandantenNrField;
        
        private string bearbeiterkennzeichenField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [Ser.XmlElementAttribute(Order = 1)]
        public string Vorname
        {
            get
            {
                return this.vornameField;
            }
            set
            {
                this.vornameField = value;
            }
        }

        [Ser.XmlElementAttribute(Order=2)]
        public string MandantenNr {
            get {
                return this.mandantenNrField;
            }
            set {
                this.mandantenNrField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=3)]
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
