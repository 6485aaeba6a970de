namespace Lannetra.Components.Elster.Schema.V01.Usta2004
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// ERiC-Infoblock
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ErstellungType {

        private EricType ericField;

        /// <remarks/>
        [XmlElement(Order=0)]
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
