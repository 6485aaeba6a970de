namespace Lannetra.Components.ElsterXmlLibrary.Lsta2011
{
    using System;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <summary>
    /// One wage-tax filing. It also serves as the version-neutral data item and tax case.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class AnmeldungssteuernCType : INutzdatenItem, IElsterTaxCaseBase
    {
        private lstaDatenlieferantType datenLieferantField;

        private string erstellungsdatumField;

        private lstaSteuerfallType steuerfallField;

        private string artField;

        private AnmeldungssteuernCTypeVersion versionField;

        /// <summary>
        /// The art attribute defaults to "LStA", so newly built filings carry the type without the
        /// caller setting it.
        /// </summary>
        public AnmeldungssteuernCType()
        {
            artField = "LStA";
        }

        /// <summary>
        /// Reads the tax number through Steuerfall and Lohnsteueranmeldung. Both must be set before
        /// this property is read.
        /// </summary>
        public string TaxNr
        {
            get { return Steuerfall.Lohnsteueranmeldung.Steuernummer; }
        }

        /// <summary>
        /// Filing year as an integer. It is 0 when the case data is missing, or when the helper
        /// output does not parse. For example, a year that reads as "2014" gives 2014.
        /// </summary>
        public int Year
        {
            get
            {
                try
                {
                    if (Steuerfall != null && Steuerfall.Lohnsteueranmeldung != null)
                        return int.Parse(Helper.ToString2(Steuerfall.Lohnsteueranmeldung.Jahr));
                }
                catch
                {
                }

                return 0;
            }
        }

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

        /// <summary>
        /// Serialized as the attribute "art". The lowercase property name is the attribute name.
        /// </summary>
        [XmlAttribute()]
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

        [XmlAttribute()]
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
    }
}
