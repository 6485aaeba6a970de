namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    using RCCType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.RCCType;
    using TransferHeaderCTypeZusatz = global::Lannetra.Components.Elster.Schema.V01.Usta2017.TransferHeaderCTypeZusatz;
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Ser.XmlRootAttribute("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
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
        
        [Ser.XmlElementAttribute(Order=0)]
        public VerfahrenSType Verfahren {
            get {
                return this.verfahrenField;
            }
            set {
                this.verfahrenField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=1)]
        public DatenArtSType DatenArt {
            get {
                return this.datenArtField;
            }
            set {
                this.datenArtField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=2)]
        public VorgangSType Vorgang {
            get {
                return this.vorgangField;
            }
            set {
                this.vorgangField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=3)]
        public string TransferTicket {
            get {
                return this.transferTicketField;
            }
            set {
                this.transferTicketField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=4)]
        public string ETID {
            get {
                return this.eTIDField;
            }
            set {
                this.eTIDField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=5)]
        public TestmerkerSType Testmerker {
            get {
                return this.testmerkerField;
            }
            set {
                this.testmerkerField = value;
            }
        }

		[Ser.XmlIgnore()]
		public bool TestmerkerSpecified {
			get {
				return this.testmerkerFieldSpecified;
			}
			set {
				this.testmerkerFieldSpecified = value;
			}
		}

		[Ser.XmlElementAttribute(Order=6)]
        public TransferHeaderCTypeSigUser SigUser {
            get {
                return this.sigUserField;
            }
            set {
                this.sigUserField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=7)]
        public EmpfaengerCType Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=8)]
        public string HerstellerID {
            get {
                return this.herstellerIDField;
            }
            set {
                this.herstellerIDField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=9)]
        public string DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=10)]
        public string EingangsDatum {
            get {
                return this.eingangsDatumField;
            }
            set {
                this.eingangsDatumField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=11)]
        public DateiCType Datei {
            get {
                return this.dateiField;
            }
            set {
                this.dateiField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=12)]
        public RCCType RC {
            get {
                return this.rcField;
            }
            set {
                this.rcField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=13)]
        public string VersionClient {
            get {
                return this.versionClientField;
            }
            set {
                this.versionClientField = value;
            }
        }
        
        [Ser.XmlElementAttribute(Order=14)]
        public TransferHeaderCTypeZusatz Zusatz {
            get {
                return this.zusatzField;
            }
            set {
                this.zusatzField = value;
            }
        }
        
		[Ser.XmlAttributeAttribute()]
        public TransferHeaderCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeSigUser {
        
        private string[] textField;
        
        [Ser.XmlTextAttribute()]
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
