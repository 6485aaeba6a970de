using System;
using System.Xml.Serialization;

namespace Lannetra.Components.Elster.Schema.V01.Usta2015
{
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using RCCType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    /// <summary>
    /// The header of a ELSTER transmission file.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [XmlRoot("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
        [XmlElement(Order=0)]
        public VerfahrenSType Verfahren {
            get {
                return this.verfahrenField;
            }
            set {
                this.verfahrenField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public DatenArtSType DatenArt {
            get {
                return this.datenArtField;
            }
            set {
                this.datenArtField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
        public VorgangSType Vorgang {
            get {
                return this.vorgangField;
            }
            set {
                this.vorgangField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=3)]
        public string TransferTicket {
            get {
                return this.transferTicketField;
            }
            set {
                this.transferTicketField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=4)]
        public string ETID {
            get {
                return this.eTIDField;
            }
            set {
                this.eTIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=5)]
        public TestmerkerSType Testmerker {
            get {
                return this.testmerkerField;
            }
            set {
                this.testmerkerField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool TestmerkerSpecified {
            get {
                return this.testmerkerFieldSpecified;
            }
            set {
                this.testmerkerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=6)]
        public TransferHeaderCTypeSigUser SigUser {
            get {
                return this.sigUserField;
            }
            set {
                this.sigUserField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=7)]
        public EmpfaengerCType Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=8)]
        public string HerstellerID {
            get {
                return this.herstellerIDField;
            }
            set {
                this.herstellerIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=9)]
        public string DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=10)]
        public string EingangsDatum {
            get {
                return this.eingangsDatumField;
            }
            set {
                this.eingangsDatumField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=11)]
        public DateiCType Datei {
            get {
                return this.dateiField;
            }
            set {
                this.dateiField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=12)]
        public RCCType RC {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=13)]
        public string VersionClient {
            get {
                return this.versionClientField;
            }
            set {
                this.versionClientField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=14)]
        public TransferHeaderCTypeZusatz Zusatz {
            get {
                return this.zusatzField;
            }
            set {
                this.zusatzField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public TransferHeaderCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TransferHeaderCTypeSigUser {
        
        private string[] textField;
        
        /// <remarks/>
        [XmlText()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
}
