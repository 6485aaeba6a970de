namespace Lannetra.Components.Elster.Schema.V01.Usta2011
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType {
        private usta_AnmeldungssteuernCType1 anmeldungssteuernField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public usta_AnmeldungssteuernCType1 Anmeldungssteuern {
            get {
                return this.anmeldungssteuernField;
            }
            set {
                this.anmeldungssteuernField = value;
            }
        }
    }
}
