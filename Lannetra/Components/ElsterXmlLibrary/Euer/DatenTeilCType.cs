namespace Lannetra.Components.ElsterXmlLibrary.Euer
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class DatenTeilCType {

        private NutzdatenblockCType nutzdatenblockField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public NutzdatenblockCType Nutzdatenblock {
            get {
                return this.nutzdatenblockField;
            }
            set {
                this.nutzdatenblockField = value;
            }
        }
    }
}
