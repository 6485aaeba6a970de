namespace Lannetra.Components.ElsterXmlLibrary.Lsta2011
{
    using System;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <summary>
    /// Tax case. It holds the adviser and employer addresses, the client, and the return figures,
    /// in schema order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class lstaSteuerfallType
    {
        /// <summary>
        /// Berater and Unternehmer share AdresseCType. Which role an address has comes only from
        /// its element name.
        /// </summary>
        private AdresseCType beraterField;

        private MandantCType mandantField;

        private AdresseCType unternehmerField;

        private lstaSteuerfallTypeLohnsteueranmeldung lohnsteueranmeldungField;

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public AdresseCType Berater
        {
            get
            {
                return this.beraterField;
            }
            set
            {
                this.beraterField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public MandantCType Mandant
        {
            get
            {
                return this.mandantField;
            }
            set
            {
                this.mandantField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public AdresseCType Unternehmer
        {
            get
            {
                return this.unternehmerField;
            }
            set
            {
                this.unternehmerField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public lstaSteuerfallTypeLohnsteueranmeldung Lohnsteueranmeldung
        {
            get
            {
                return this.lohnsteueranmeldungField;
            }
            set
            {
                this.lohnsteueranmeldungField = value;
            }
        }
    }
}
