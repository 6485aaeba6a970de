using System;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;


namespace Lannetra.Components.ElsterXmlLibrary.Lsta2012 {
    using DateiCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.DateiCType;
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.EmpfaengerCType;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
	public class TransferHeaderCTypeSigUser : IElsterSigUser {
		
		private string[] textField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string[] Text {
			get {
				return this.textField;
			}
			set {
				this.textField = value;
			}
		}


		System.Collections.Generic.IList<string> IElsterSigUser.Text {
			get { return Text.ToList(); }
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
	[System.Xml.Serialization.XmlRootAttribute("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
	public class TransferHeaderCType : IElsterTransferHeader {

		private VerfahrenSType verfahrenField;

		private DatenArtSType datenArtField;

		private VorgangSType vorgangField;

		private string transferTicketField;

		private string eTIDField;

		private TestmerkerSType testmerkerField;

		private bool testmerkerFieldSpecified = false;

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


		public string HerstellerId {
			get { return this.HerstellerID; }
		}
		IElsterDatei IElsterTransferHeader.Datei {
			get { return this.Datei; }
		}

		object IElsterTransferHeader.Datenart {
			get { return this.DatenArt; }
		}

		IElsterEmpfaenger IElsterTransferHeader.Empfaenger {
			get { return this.Empfaenger; }
		}

		IElsterRc IElsterTransferHeader.Rc {
			get { return this.RC; }
		}

		IElsterSigUser IElsterTransferHeader.SigUser {
			get { return this.SigUser; }
		}

		object IElsterTransferHeader.Testmerker {
			get { return this.Testmerker; }
		}

		object IElsterTransferHeader.Verfahren {
			get { return this.Verfahren; }
		}

		object IElsterTransferHeader.Vorgang {
			get { return this.Vorgang; }
		}

		IElsterTransferHeaderZusatz IElsterTransferHeader.Zusatz {
			get { return this.Zusatz; }
		}
		object IElsterTransferHeader.Version {
			get { return this.version; }
		}

		public string Etid { get { return this.ETID; } }

		#region IElsterTransferHeader Members

		public void SetTestmerker() {
			this.Testmerker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Lohnsteuer));
			this.TestmerkerSpecified = true;
		}

		#endregion
	}
}
