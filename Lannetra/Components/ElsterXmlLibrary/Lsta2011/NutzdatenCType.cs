namespace Lannetra.Components.ElsterXmlLibrary.Lsta2011
{
    using System;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <summary>
    /// Wrapper for the filing data. It holds exactly one Anmeldungssteuern element.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType
    {
        private AnmeldungssteuernCType anmeldungssteuernField;

        [XmlElement(Order = 0)]
        public AnmeldungssteuernCType Anmeldungssteuern
        {
            get
            {
                return this.anmeldungssteuernField;
            }
            set
            {
                this.anmeldungssteuernField = value;
            }
        }
    }
}
