namespace Lannetra.Components.Elster.Schema.V01.Usta2017 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public partial class TransferHeaderCTypeZusatz {
        
        private string[] infoField;
        
        private string[] elsterInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order=1)]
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
