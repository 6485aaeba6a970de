namespace Lannetra.Components.Elster.Schema.V01.Usta2004
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_HerstellerCType {
        private string produktNameField;
        private string produktVersionField;

        /// <remarks/>
    [XmlElementAttribute(Order=0)]
        public string ProduktName {
            get {
                return this.produktNameField;
            }
            set {
                this.produktNameField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=1)]
        public string ProduktVersion {
            get {
                return this.produktVersionField;
            }
            set {
                this.produktVersionField = value;
            }
        }
    }
}
