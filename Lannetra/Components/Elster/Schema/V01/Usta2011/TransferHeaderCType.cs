namespace Lannetra.Components.Elster.Schema.V01.Usta2011
{
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeSigUser = global::Lannetra.Components.Elster.Schema.V01.Usta2017.TransferHeaderCTypeSigUser;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class TransferHeaderCType {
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
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VerfahrenSType Verfahren {
            get {
                return this.verfahrenField;
            }
            set {
                this.verfahrenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DatenArtSType DatenArt {
            get {
                return this.datenArtField;
            }
            set {
                this.datenArtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VorgangSType Vorgang {
            get {
                return this.vorgangField;
            }
            set {
                this.vorgangField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransferTicket {
            get {
                return this.transferTicketField;
            }
            set {
                this.transferTicketField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ETID {
            get {
                return this.eTIDField;
            }
            set {
                this.eTIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public TestmerkerSType Testmerker {
            get {
                return this.testmerkerField;
            }
            set {
                this.testmerkerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestmerkerSpecified {
            get {
                return this.testmerkerFieldSpecified;
            }
            set {
                this.testmerkerFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public TransferHeaderCTypeSigUser SigUser {
            get {
                return this.sigUserField;
            }
            set {
                this.sigUserField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public EmpfaengerCType Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string HerstellerID {
            get {
                return this.herstellerIDField;
            }
            set {
                this.herstellerIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string EingangsDatum {
            get {
                return this.eingangsDatumField;
            }
            set {
                this.eingangsDatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public DateiCType Datei {
            get {
                return this.dateiField;
            }
            set {
                this.dateiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public RCCType RC {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string VersionClient {
            get {
                return this.versionClientField;
            }
            set {
                this.versionClientField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public TransferHeaderCTypeZusatz Zusatz {
            get {
                return this.zusatzField;
            }
            set {
                this.zusatzField = value;
            }
        }

        /// <remarks/>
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
