namespace Lannetra.Components.Elster.Schema.V01.Usta2011 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz {
        
        private string[] infoField;
        
        private string[] elsterInfoField;
        
        [Ser.XmlElementAttribute("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }

        [Ser.XmlElementAttribute("ElsterInfo", Order=1)]
        public string[] ElsterInfo {
            get {
                return this.elsterInfoField;
            }
            set {
                this.elsterInfoField = value;
            }
        }
    }
}
