namespace Lannetra.Components.Elster.Schema.V01.Usta2010
{
    using EricType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.EricType;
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
    public class ErstellungType {
        private EricType ericField;

        /// <remarks/>
    [XmlElementAttribute(Order=0)]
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
