namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class TransferHeaderCType : Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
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
        
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Properties

        //// ReSharper disable InconsistentNaming
        /// <remarks/>
        public string HerstellerId
        {
            get
            {
                return this.HerstellerID;
            }
        }
        //// ReSharper restore InconsistentNaming

        #endregion

        #region Interface methods

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterDatei Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Datei
        {
            get
            {
                return Datei;
            }
        }

        /// <remarks/>
        object Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Datenart
        {
            get
            {
                return DatenArt;
            }
        }

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterEmpfaenger Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Empfaenger
        {
            get
            {
                return Empfaenger;
            }
        }

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterRc Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Rc
        {
            get
            {
                return RC;
            }
        }

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterSigUser Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.SigUser
        {
            get
            {
                return SigUser;
            }
        }

        /// <remarks/>
        object Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Testmerker
        {
            get
            {
                return Testmerker;
            }
        }

        /// <remarks/>
        object Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Verfahren
        {
            get
            {
                return Verfahren;
            }
        }

        /// <remarks/>
        object Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Vorgang
        {
            get
            {
                return Vorgang;
            }
        }

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Zusatz
        {
            get
            {
                return Zusatz;
            }
        }

        /// <remarks/>
        object Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader.Version
        {
            get
            {
                return this.version;
            }
        }

        #endregion

        #region Properties

        //// ReSharper disable InconsistentNaming
        /// <remarks/>
        public string Etid
        {
            get
            {
                return this.ETID;
            }
        }
        //// ReSharper restore InconsistentNaming

        #endregion

        #region Public Methods

        /// <summary>
        ///  sets the testmerker based on the products configuration files
        /// </summary>
        public void SetTestmerker()
        {
            this.Testmerker =
                (TestmerkerSType)Lannetra.Components.ElsterObjects.Helper.FromString(typeof(TestmerkerSType), Lannetra.Components.ElsterObjects.Helper.GetTestmerker(Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType.Usta));
            this.TestmerkerSpecified = true;
        }
        
        #endregion

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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

        #endregion
    }
}
