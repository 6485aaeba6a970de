namespace Lannetra.Components.Elster.Schema.V01.Usta2016 {
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerCType = global::Lannetra.Components.Elster.Schema.V01.Usta2015.EmpfaengerCType;
    using RCCType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using TransferHeaderCTypeZusatz = global::Lannetra.Components.Elster.Schema.V01.Usta2017.TransferHeaderCTypeZusatz;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public partial class TransferHeaderCType {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VerfahrenSType Verfahren {
            get {
                return this.verfahrenField;
            }
            set {
                this.verfahrenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DatenArtSType DatenArt {
            get {
                return this.datenArtField;
            }
            set {
                this.datenArtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VorgangSType Vorgang {
            get {
                return this.vorgangField;
            }
            set {
                this.vorgangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransferTicket {
            get {
                return this.transferTicketField;
            }
            set {
                this.transferTicketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ETID {
            get {
                return this.eTIDField;
            }
            set {
                this.eTIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TestmerkerSType Testmerker {
            get {
                return this.testmerkerField;
            }
            set {
                this.testmerkerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestmerkerSpecified {
            get {
                return this.testmerkerFieldSpecified;
            }
            set {
                this.testmerkerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TransferHeaderCTypeSigUser SigUser {
            get {
                return this.sigUserField;
            }
            set {
                this.sigUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public EmpfaengerCType Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string HerstellerID {
            get {
                return this.herstellerIDField;
            }
            set {
                this.herstellerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string EingangsDatum {
            get {
                return this.eingangsDatumField;
            }
            set {
                this.eingangsDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public DateiCType Datei {
            get {
                return this.dateiField;
            }
            set {
                this.dateiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public RCCType RC {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string VersionClient {
            get {
                return this.versionClientField;
            }
            set {
                this.versionClientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public TransferHeaderCTypeZusatz Zusatz {
            get {
                return this.zusatzField;
            }
            set {
                this.zusatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TransferHeaderCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
