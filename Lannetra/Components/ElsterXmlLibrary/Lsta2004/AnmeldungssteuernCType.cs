namespace Lannetra.Components.ElsterXmlLibrary.Lsta2004
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class AnmeldungssteuernCType : INutzdatenItem, IElsterTaxCaseBase
    {
        
        private lstaDatenlieferantType datenLieferantField;
        
        private string erstellungsdatumField;
        
        private lstaSteuerfallType steuerfallField;

        private string artField = "LStA";
        
        private AnmeldungssteuernCTypeVersion versionField;

        /// <remarks/>
        [XmlElement(Order = 0)]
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

        /// <remarks/>
        [XmlElement(Order = 1)]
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

        /// <remarks/>
        [XmlElement(Order = 2)]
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

        /// <remarks/>
        [XmlAttribute]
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

        /// <remarks/>
        [XmlAttribute]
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

        public string TaxNr
        {
            get
            {
                return this.Steuerfall.Lohnsteueranmeldung.Steuernummer;
            }
        }

        public int Year
        {
            get
            {
                try
                {
                    if (this.Steuerfall != null && this.Steuerfall.Lohnsteueranmeldung != null)
                    {
                       return int.Parse(Helper.ToString2(this.Steuerfall.Lohnsteueranmeldung.Jahr));
                    }
                }
                catch
                {
                }

                return 0;
            }
        }
    }
}
