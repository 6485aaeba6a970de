namespace Lannetra.Components.Elster.Schema.V01.Usta2005
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [XmlRoot(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Elster {

        private TransferHeaderCType transferHeaderField;

        private NutzdatenblockCType[] datenTeilField;

        /// <remarks/>
        [XmlElement(Order=0)]
        public TransferHeaderCType TransferHeader {
            get {
                return this.transferHeaderField;
            }
            set {
                this.transferHeaderField = value;
            }
        }

        /// <remarks/>
        [XmlArray(Order=1)]
        [XmlArrayItem("Nutzdatenblock", IsNullable=false)]
        public NutzdatenblockCType[] DatenTeil {
            get {
                return this.datenTeilField;
            }
            set {
                this.datenTeilField = value;
            }
        }
    }
}
