using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;

namespace Lannetra.Components.ElsterXmlLibrary.Zm 
{
    using DateiCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.DateiCType;
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.EmpfaengerCType;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [XmlRootAttribute("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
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
        [XmlElementAttribute(Order=0)]
        public VerfahrenSType Verfahren
        {
            get { return verfahrenField; }
            set { verfahrenField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public DatenArtSType DatenArt
        {
            get { return datenArtField; }
            set { datenArtField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public VorgangSType Vorgang
        {
            get { return vorgangField; }
            set { vorgangField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string TransferTicket
        {
            get { return transferTicketField; }
            set { transferTicketField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public string ETID
        {
            get { return eTIDField; }
            set { eTIDField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public TestmerkerSType Testmerker
        {
            get { return testmerkerField; }
            set { testmerkerField = value; }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TestmerkerSpecified
        {
            get { return testmerkerFieldSpecified; }
            set { testmerkerFieldSpecified = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public TransferHeaderCTypeSigUser SigUser
        {
            get { return sigUserField; }
            set { sigUserField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=7)]
        public EmpfaengerCType Empfaenger
        {
            get { return empfaengerField; }
            set { empfaengerField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=8)]
        public string HerstellerID
        {
            get { return herstellerIDField; }
            set { herstellerIDField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=9)]
        public string DatenLieferant
        {
            get { return datenLieferantField; }
            set { datenLieferantField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=10)]
        public string EingangsDatum
        {
            get { return eingangsDatumField; }
            set { eingangsDatumField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=11)]
        public DateiCType Datei
        {
            get { return dateiField; }
            set { dateiField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=12)]
        public RCCType RC
        {
            get { return rcField; }
            set { rcField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=13)]
        public string VersionClient
        {
            get { return versionClientField; }
            set { versionClientField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=14)]
        public TransferHeaderCTypeZusatz Zusatz
        {
            get { return zusatzField; }
            set { zusatzField = value; }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public TransferHeaderCTypeVersion version
        {
            get { return versionField; }
            set { versionField = value; }
        }

        #region Interfaces
        public string HerstellerId => HerstellerID;
        IElsterDatei IElsterTransferHeader.Datei => Datei;
        object IElsterTransferHeader.Datenart => DatenArt;
        IElsterEmpfaenger IElsterTransferHeader.Empfaenger => Empfaenger;
        IElsterRc IElsterTransferHeader.Rc => RC;
        IElsterSigUser IElsterTransferHeader.SigUser => SigUser;
        object IElsterTransferHeader.Testmerker => Testmerker;
        object IElsterTransferHeader.Verfahren => Verfahren;
        object IElsterTransferHeader.Vorgang => Vorgang;
        IElsterTransferHeaderZusatz IElsterTransferHeader.Zusatz => Zusatz;
        object IElsterTransferHeader.Version => version;
        public string Etid => ETID;

        public void SetTestmerker()
        {
            Testmerker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Zm));
            TestmerkerSpecified = true;
        }
        #endregion

    }
}
