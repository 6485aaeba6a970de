namespace Lannetra.Components.ElsterXmlLibrary.Lsta2009
{
    using DateiCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.DateiCType;
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.EmpfaengerCType;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using TransferHeaderCTypeZusatz = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.TransferHeaderCTypeZusatz;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute("TransferHeader", Namespace = "http://www.elster.de/2002/XMLSchema", IsNullable = false)]
    public class TransferHeaderCType : IElsterTransferHeader
    {

        private VerfahrenSType verfahrenField;

        private DatenArtSType datenArtField;

        private VorgangSType vorgangField;

        private string transferTicketField;

        private string eTIDField;

        private TestmerkerSType testmerkerField;

        private bool testmerkerFieldSpecified;

        private TransferHeaderCTypeSigUser sigUserField;

        private EmpfaengerCType empfaengerField;

        private string herstellerIDField;

        private string datenLieferantField;

        private string eingangsDatumField;

        private DateiCType dateiField;

        private RCCType rcField;

        private string versionClientField;

        private TransferHeaderCTypeZusatz zusatzField;

        private TransferHeaderCTypeVersion versionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public VerfahrenSType Verfahren
        {
            get
            {
                return this.verfahrenField;
            }
            set
            {
                this.verfahrenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public DatenArtSType DatenArt
        {
            get
            {
                return this.datenArtField;
            }
            set
            {
                this.datenArtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public VorgangSType Vorgang
        {
            get
            {
                return this.vorgangField;
            }
            set
            {
                this.vorgangField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string TransferTicket
        {
            get
            {
                return this.transferTicketField;
            }
            set
            {
                this.transferTicketField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string ETID
        {
            get
            {
                return this.eTIDField;
            }
            set
            {
                this.eTIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public TestmerkerSType Testmerker
        {
            get
            {
                return this.testmerkerField;
            }
            set
            {
                this.testmerkerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestmerkerSpecified
        {
            get
            {
                return this.testmerkerFieldSpecified;
            }
            set
            {
                this.testmerkerFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public TransferHeaderCTypeSigUser SigUser
        {
            get
            {
                return this.sigUserField;
            }
            set
            {
                this.sigUserField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public EmpfaengerCType Empfaenger
        {
            get
            {
                return this.empfaengerField;
            }
            set
            {
                this.empfaengerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string HerstellerID
        {
            get
            {
                return this.herstellerIDField;
            }
            set
            {
                this.herstellerIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string DatenLieferant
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string EingangsDatum
        {
            get
            {
                return this.eingangsDatumField;
            }
            set
            {
                this.eingangsDatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public DateiCType Datei
        {
            get
            {
                return this.dateiField;
            }
            set
            {
                this.dateiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public RCCType RC
        {
            get
            {
                return this.rcField;
            }
            set
            {
                this.rcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string VersionClient
        {
            get
            {
                return this.versionClientField;
            }
            set
            {
                this.versionClientField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public TransferHeaderCTypeZusatz Zusatz
        {
            get
            {
                return this.zusatzField;
            }
            set
            {
                this.zusatzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TransferHeaderCTypeVersion version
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

        public string HerstellerId
        {
            get
            {
                return this.HerstellerID;
            }
        }

        IElsterDatei IElsterTransferHeader.Datei
        {
            get
            {
                return this.Datei;
            }
        }

        object IElsterTransferHeader.Datenart
        {
            get
            {
                return this.DatenArt;
            }
        }

        IElsterEmpfaenger IElsterTransferHeader.Empfaenger
        {
            get
            {
                return this.Empfaenger;
            }
        }

        IElsterRc IElsterTransferHeader.Rc
        {
            get
            {
                return this.RC;
            }
        }

        IElsterSigUser IElsterTransferHeader.SigUser
        {
            get
            {
                return this.SigUser;
            }
        }

        object IElsterTransferHeader.Testmerker
        {
            get
            {
                return this.Testmerker;
            }
        }

        object IElsterTransferHeader.Verfahren
        {
            get
            {
                return this.Verfahren;
            }
        }

        object IElsterTransferHeader.Vorgang
        {
            get
            {
                return this.Vorgang;
            }
        }

        IElsterTransferHeaderZusatz IElsterTransferHeader.Zusatz
        {
            get
            {
                return this.Zusatz;
            }
        }

        object IElsterTransferHeader.Version
        {
            get
            {
                return this.version;
            }
        }

        public string Etid
        {
            get
            {
                return ETID;
            }
        }

        public void SetTestmerker()
        {
            Testmerker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Lsta));
            TestmerkerSpecified = true;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeSigUser : IElsterSigUser
    {

        private string[] textField;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        System.Collections.Generic.IList<string> IElsterSigUser.Text
        {
            get
            {
                return this.Text.ToList<string>();
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType
    {

        private AnmeldungssteuernCType anmeldungssteuernField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class AnmeldungssteuernCType : INutzdatenItem, IElsterTaxCaseBase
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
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

        /// <remarks/>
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

        public string TaxNr
        {
            get
            {
                return Steuerfall.Lohnsteueranmeldung.Steuernummer;
            }
        }

        public int Year
        {
            get
            {
                try
                {
                    if (Steuerfall != null && Steuerfall.Lohnsteueranmeldung != null)
                    {
                        return Int32.Parse(Steuerfall.Lohnsteueranmeldung.Jahr.ToString2());
                    }
                }
                catch
                { }
                return 0;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class lstaDatenlieferantType
    {

        private string nameField;

        private string strasseField;

        private string pLZField;

        private string ortField;

        private string telefonField;

        private string emailField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class lstaSteuerfallType
    {

        private AdresseCType beraterField;

        private MandantCType mandantField;

        private AdresseCType unternehmerField;

        private lstaSteuerfallTypeLohnsteueranmeldung lohnsteueranmeldungField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class AdresseCType
    {

        private string bezeichnungField;

        private string nameField;

        private string vornameField;

        private string namensvorsatzField;

        private string namenszusatzField;

        private string strField;

        private string hausnummerField;

        private string hNrZusatzField;

        private string anschriftenZusatzField;

        private string ortField;

        private string pLZField;

        private string auslandsPLZField;

        private string landField;

        private string postfachOrtField;

        private string postfachField;

        private string postfachPLZField;

        private string gKPLZField;

        private string telefonField;

        private string emailField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Bezeichnung
        {
            get
            {
                return this.bezeichnungField;
            }
            set
            {
                this.bezeichnungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string Namensvorsatz
        {
            get
            {
                return this.namensvorsatzField;
            }
            set
            {
                this.namensvorsatzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string Namenszusatz
        {
            get
            {
                return this.namenszusatzField;
            }
            set
            {
                this.namenszusatzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string Str
        {
            get
            {
                return this.strField;
            }
            set
            {
                this.strField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string Hausnummer
        {
            get
            {
                return this.hausnummerField;
            }
            set
            {
                this.hausnummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string HNrZusatz
        {
            get
            {
                return this.hNrZusatzField;
            }
            set
            {
                this.hNrZusatzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string AnschriftenZusatz
        {
            get
            {
                return this.anschriftenZusatzField;
            }
            set
            {
                this.anschriftenZusatzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string AuslandsPLZ
        {
            get
            {
                return this.auslandsPLZField;
            }
            set
            {
                this.auslandsPLZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                this.landField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string PostfachOrt
        {
            get
            {
                return this.postfachOrtField;
            }
            set
            {
                this.postfachOrtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string Postfach
        {
            get
            {
                return this.postfachField;
            }
            set
            {
                this.postfachField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string PostfachPLZ
        {
            get
            {
                return this.postfachPLZField;
            }
            set
            {
                this.postfachPLZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string GKPLZ
        {
            get
            {
                return this.gKPLZField;
            }
            set
            {
                this.gKPLZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class MandantCType
    {

        private string nameField;

        private string vornameField;

        private string mandantenNrField;

        private string bearbeiterkennzeichenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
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
