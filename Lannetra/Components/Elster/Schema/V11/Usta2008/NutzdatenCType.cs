namespace Lannetra.Components.Elster.Schema.V11.Usta2008
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/elsterxml/schema/v11")]
    public class NutzdatenCType {

        private usta_AnmeldungssteuernCType anmeldungssteuernField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public usta_AnmeldungssteuernCType Anmeldungssteuern {
            get {
                return this.anmeldungssteuernField;
            }
            set {
                this.anmeldungssteuernField = value;
            }
        }
    }
}
