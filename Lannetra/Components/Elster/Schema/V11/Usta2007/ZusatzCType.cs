namespace Lannetra.Components.Elster.Schema.V11.Usta2007 {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    [System.Xml.Serialization.XmlRootAttribute("Zusatz", Namespace="http://www.elster.de/elsterxml/schema/v11", IsNullable=false)]
    public class ZusatzCType {
        private string[] infoField;
        private string[] elsterInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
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
