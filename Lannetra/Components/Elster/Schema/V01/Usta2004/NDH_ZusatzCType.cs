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
    public class NDH_ZusatzCType {
        private string[] infoField;
        private string[] elsterInfoField;

        /// <remarks/>
    [XmlElementAttribute("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute("ElsterInfo", Order=1)]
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
