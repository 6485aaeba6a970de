namespace Lannetra.Components.Elster.Schema.V01.Usta2011 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCType {
        
        private string sigInternField;
        
        private string verarbeitungsVersionField;
        
        private RCCTypeRueckgabe rueckgabeField;
        
        private RCCTypeStack stackField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public string SigIntern {
            get {
                return this.sigInternField;
            }
            set {
                this.sigInternField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=1)]
        public string VerarbeitungsVersion {
            get {
                return this.verarbeitungsVersionField;
            }
            set {
                this.verarbeitungsVersionField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=2)]
        public RCCTypeRueckgabe Rueckgabe {
            get {
                return this.rueckgabeField;
            }
            set {
                this.rueckgabeField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=3)]
        public RCCTypeStack Stack {
            get {
                return this.stackField;
            }
            set {
                this.stackField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeRueckgabe {
        
        private string codeField;
        
        private string textField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=1)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeStack {
        
        private string codeField;
        
        private string textField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=1)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
}
