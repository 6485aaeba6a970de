using System;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.Xml.Serialization;
using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2012
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class AnmeldungssteuernCType : INutzdatenItem
    {

        private lstaDatenlieferantType datenLieferantField;

        private string erstellungsdatumField;

        private lstaSteuerfallType steuerfallField;

        private string artField;

        private AnmeldungssteuernCTypeVersion versionField;

        public AnmeldungssteuernCType()
        {
            this.artField = "LStA";
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lstaDatenlieferantType DatenLieferant
        {
            get
            {
                return this.datenLieferantField;
            }
            set
            {
                this.datenLieferantField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Erstellungsdatum
        {
            get
            {
                return this.erstellungsdatumField;
            }
            set
            {
                this.erstellungsdatumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public lstaSteuerfallType Steuerfall
        {
            get
            {
                return this.steuerfallField;
            }
            set
            {
                this.steuerfallField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string art
        {
            get
            {
                return this.artField;
            }
            set
            {
                this.artField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AnmeldungssteuernCTypeVersion version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        #region INutzdatenItem Members

        public string TaxNr
        {
            get { return Steuerfall.Lohnsteueranmeldung.Steuernummer; }
        }

        public int Year
        {
            get
            {
                try
                {
                    if (Steuerfall != null && Steuerfall.Lohnsteueranmeldung != null)
                    {
                        return int.Parse(Steuerfall.Lohnsteueranmeldung.Jahr.ToString2());
                    }
                }
                catch { }
                return 0;
            }
        }

        #endregion
    }
}
