namespace Lannetra.Components.Elster.Schema.V01.Usta2011 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class ErstellungType {
        
        private EricType ericField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public EricType Eric {
            get {
                return this.ericField;
            }
            set {
                this.ericField = value;
            }
        }
    }
}
