namespace Lannetra.Components.ElsterXmlLibrary.Lsta2011
{
    using System;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <summary>
    /// Contact details of the data supplier. Every element is optional text, with no format check
    /// here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class lstaDatenlieferantType
    {
        private string nameField;

        private string strasseField;

        private string pLZField;

        private string ortField;

        private string telefonField;

        private string emailField;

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
        public string Strasse
        {
            get
            {
                return this.strasseField;
            }
            set
            {
                this.strasseField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string PLZ
        {
            get
            {
                return this.pLZField;
            }
            set
            {
                this.pLZField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string Ort
        {
            get
            {
                return this.ortField;
            }
            set
            {
                this.ortField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }
}
