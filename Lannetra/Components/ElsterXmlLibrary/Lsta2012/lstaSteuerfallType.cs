using System;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2012
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class lstaSteuerfallType
    {

        private AdresseCType beraterField;

        private MandantCType mandantField;

        private AdresseCType unternehmerField;

        private lstaSteuerfallTypeLohnsteueranmeldung lohnsteueranmeldungField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
