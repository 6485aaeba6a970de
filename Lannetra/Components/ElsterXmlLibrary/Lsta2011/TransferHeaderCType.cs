namespace Lannetra.Components.ElsterXmlLibrary.Lsta2011
{
    using DateiCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.DateiCType;
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.EmpfaengerCType;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeSigUser = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.TransferHeaderCTypeSigUser;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    [XmlRoot("TransferHeader", Namespace = "http://www.elster.de/2002/XMLSchema", IsNullable = false)]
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
        [XmlElement(Order = 0)]
        public VerfahrenSType Verfahren
        {
            get { return this.verfahrenField; }
            set { this.verfahrenField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public DatenArtSType DatenArt
        {
            get { return this.datenArtField; }
            set { this.datenArtField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 2)]
        public VorgangSType Vorgang
        {
            get { return this.vorgangField; }
            set { this.vorgangField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 3)]
        public string TransferTicket
        {
            get { return this.transferTicketField; }
            set { this.transferTicketField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 4)]
        public string ETID
        {
            get { return this.eTIDField; }
            set { this.eTIDField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 5)]
        public TestmerkerSType Testmerker
        {
            get { return this.testmerkerField; }
            set { this.testmerkerField = value; }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool TestmerkerSpecified
        {
            get { return this.testmerkerFieldSpecified; }
            set { this.testmerkerFieldSpecified = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 6)]
        public TransferHeaderCTypeSigUser SigUser
        {
            get { return this.sigUserField; }
            set { this.sigUserField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 7)]
        public EmpfaengerCType Empfaenger
        {
            get { return this.empfaengerField; }
            set { this.empfaengerField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 8)]
        public string HerstellerID
        {
            get { return this.herstellerIDField; }
            set { this.herstellerIDField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 9)]
        public string DatenLieferant
        {
            get { return this.datenLieferantField; }
            set { this.datenLieferantField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 10)]
        public string EingangsDatum
        {
            get { return this.eingangsDatumField; }
            set { this.eingangsDatumField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 11)]
        public DateiCType Datei
        {
            get { return this.dateiField; }
            set { this.dateiField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 12)]
        public RCCType RC
        {
            get { return this.rcField; }
            set { this.rcField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 13)]
        public string VersionClient
        {
            get { return this.versionClientField; }
            set { this.versionClientField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 14)]
        public TransferHeaderCTypeZusatz Zusatz
        {
            get { return this.zusatzField; }
            set { this.zusatzField = value; }
        }

        /// <remarks/>
        [XmlAttribute]
        public TransferHeaderCTypeVersion version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        public string HerstellerId => HerstellerID;

        IElsterDatei IElsterTransferHeader.Datei => Datei;

        object IElsterTransferHeader.Datenart => DatenArt;

        public string Etid => ETID;

        IElsterEmpfaenger IElsterTransferHeader.Empfaenger => Empfaenger;

        IElsterRc IElsterTransferHeader.Rc => RC;

        IElsterSigUser IElsterTransferHeader.SigUser => SigUser;

        object IElsterTransferHeader.Testmerker => Testmerker;

        object IElsterTransferHeader.Verfahren => Verfahren;

        object IElsterTransferHeader.Vorgang => Vorgang;

        IElsterTransferHeaderZusatz IElsterTransferHeader.Zusatz => Zusatz;

        object IElsterTransferHeader.Version => version;

        public void SetTestmerker()
        {
            Testmerker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.LstB));
            TestmerkerSpecified = true;
        }
    }
}
