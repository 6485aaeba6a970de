namespace Lannetra.Components.ElsterXmlLibrary.Lsta2011
{
    using System;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <summary>
    /// Client identification. Every field is optional text.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class MandantCType
    {
        private string nameField;

        private string vornameField;

        private string mandantenNrField;

        private string bearbeiterkennzeichenField;

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Vorname
        {
            get
            {
                return this.vornameField;
            }
            set
            {
                this.vornameField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string MandantenNr
        {
            get
            {
                return this.mandantenNrField;
            }
            set
            {
                this.mandantenNrField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string Bearbeiterkennzeichen
        {
            get
            {
                return this.bearbeiterkennzeichenField;
            }
            set
            {
                this.bearbeiterkennzeichenField = value;
            }
        }
    }
}
