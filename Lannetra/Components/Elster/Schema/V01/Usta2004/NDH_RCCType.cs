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
    public class NDH_RCCType {
        private string sigInternField;
        private string verarbeitungsVersionField;
        private NDH_RCCTypeRueckgabe rueckgabeField;
        private NDH_RCCTypeStack stackField;

        /// <remarks/>
    [XmlElementAttribute(Order=0)]
        public string SigIntern {
            get {
                return this.sigInternField;
            }
            set {
                this.sigInternField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=1)]
        public string VerarbeitungsVersion {
            get {
                return this.verarbeitungsVersionField;
            }
            set {
                this.verarbeitungsVersionField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=2)]
        public NDH_RCCTypeRueckgabe Rueckgabe {
            get {
                return this.rueckgabeField;
            }
            set {
                this.rueckgabeField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=3)]
        public NDH_RCCTypeStack Stack {
            get {
                return this.stackField;
            }
            set {
                this.stackField = value;
            }
        }
    }
}
