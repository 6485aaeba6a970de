namespace Lannetra.Components.Elster.Schema.V01.Usta2004
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The data of a ELSTER transmission file.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NutzdatenCType {

        private usta_AnmeldungssteuernCType anmeldungssteuernField;

        /// <remarks/>
        [XmlElement(Order=0)]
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
