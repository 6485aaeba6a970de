namespace Lannetra.Components.Elster.Schema.V01.Usta2011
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
    public class NutzdatenblockCType {
        private NutzdatenHeaderCType nutzdatenHeaderField;
        private NutzdatenCType nutzdatenField;

        /// <remarks/>
    [XmlElementAttribute(Order=0)]
        public NutzdatenHeaderCType NutzdatenHeader {
            get {
                return this.nutzdatenHeaderField;
            }
            set {
                this.nutzdatenHeaderField = value;
            }
        }

        /// <remarks/>
    [XmlElementAttribute(Order=1)]
        public NutzdatenCType Nutzdaten {
            get {
                return this.nutzdatenField;
            }
            set {
                this.nutzdatenField = value;
            }
        }
    }
}
