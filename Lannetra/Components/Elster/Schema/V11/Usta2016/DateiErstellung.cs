namespace Lannetra.Components.Elster.Schema.V11.Usta2016 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public partial class DateiErstellung {
        
        private DateiErstellungEric ericField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DateiErstellungEric Eric {
            get {
                return this.ericField;
            }
            set {
                this.ericField = value;
            }
        }
    }
}
