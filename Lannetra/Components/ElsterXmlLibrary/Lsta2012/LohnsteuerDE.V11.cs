using System;
using System.Diagnostics;
using System.Xml.Serialization;


namespace Lannetra.Components.ElsterXmlLibrary.Lsta2012 {
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using NDH_EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NDH_EmpfaengerCType;
    using NDH_HerstellerCType = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_HerstellerCType;
    using NutzdatenHeaderCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
	using System.Linq;
	using Lannetra.Components.ElsterInterfaces.V2;
	using Lannetra.Components.ElsterObjects;



	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
	public class TransferHeaderCTypeZusatz : IElsterTransferHeaderZusatz {
		private string[] infoField;
		private string[] elsterInfoField;


		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Info", Order=0)]
		public string[] Info {
			get {
				return this.infoField;
			}
			set {
				this.infoField = value;
			}
		}


		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order=1)]
		public string[] ElsterInfo {
			get {
				return this.elsterInfoField;
			}
			set {
				this.elsterInfoField = value;
			}
		}


		System.Collections.Generic.IList<string> IElsterTransferHeaderZusatz.ElsterInfo {
			get { return (ElsterInfo ?? new string[0]).ToList(); }
		}

		System.Collections.Generic.IList<string> IElsterTransferHeaderZusatz.Info {
			get { return (Info ?? new string[0]).ToList(); }
		}
	}



	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
	public class Elster : IElsterSchema, IElsterTaxCase, IElsterTaxCaseBase, IElsterMain {
		private TransferHeaderCType transferHeaderField;

		private NutzdatenblockCType[] datenTeilField;
		private IClientInfo _clientInfo;
		private IProductInfo _productInfo;


		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public TransferHeaderCType TransferHeader {
			get {
				return this.transferHeaderField;
			}
			set {
				this.transferHeaderField = value;
			}
		}


		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Order=1)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Nutzdatenblock", IsNullable=false)]
		public NutzdatenblockCType[] DatenTeil {
			get {
				return this.datenTeilField;
			}
			set {
				this.datenTeilField = value;
			}
		}

		/// <summary>
		/// constructor, necessary for serialization
		/// </summary>
		public Elster() {

		}

		private int _nutzdatenBlockIndex = -1;

		public Elster(IClientInfo clientInfo, int nutzdatenBlockCount) {

			this.Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);

		}

		/// <summary>
		/// initialize transferheader and data part
		/// </summary>
		/// <param name="clientInfo"></param>
		/// <param name="nutzdatenBlockCount"></param>
		public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType) {

			if (clientInfo == null) {
				throw new ArgumentException("clientInfo");
			}
			if (clientInfo.ProductInfo == null) {
				throw new ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
			}
			if (clientInfo.Provider == null) {
				throw new ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");
			}

			_clientInfo = clientInfo;

			if (clientInfo.ProductInfo != null) {

				_productInfo = clientInfo.ProductInfo;

			}

			transferHeaderField = new TransferHeaderCType() {
				Verfahren = VerfahrenSType.ElsterAnmeldung,
				DatenArt = datenArtSType == null ? DatenArtSType.LStA : (DatenArtSType) datenArtSType,
				Vorgang = VorgangSType.getSig,
				Testmerker = this.GetTestmerker(),
				TestmerkerSpecified = IsTestmerkerSpecified(),
				DatenLieferant = clientInfo.Provider.ElsterDataSupplier == null ? String.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
				HerstellerID = _productInfo == null ? String.Empty : _productInfo.HerstellerId,
				RC = new RCCType()
			};

			DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];

		}

		private TestmerkerSType GetTestmerker() {
			TestmerkerSType testmerker = TestmerkerSType.Item000000000;
			if (this._clientInfo != null && this._clientInfo.Provider.TestmerkerSetByApp) {
				testmerker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Lohnsteuer));
			}
			return testmerker;
		}

		private bool IsTestmerkerSpecified() {
			bool specified = false;
			if (this._clientInfo != null && this._clientInfo.Provider.TestmerkerSetByApp) {
				specified = this._clientInfo.Provider.TestmerkerSetByApp;
			}
			return specified;
		}



		public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount) {

			_nutzdatenBlockIndex++;
			if (DatenTeil != null && _nutzdatenBlockIndex >= DatenTeil.Length) {
				throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", _nutzdatenBlockIndex));
			}

			if (DatenTeil == null) {
				DatenTeil = new NutzdatenblockCType[1];
			}

			this.DatenTeil[this._nutzdatenBlockIndex] = new NutzdatenblockCType() {
				NutzdatenHeader = new NutzdatenHeaderCType() {
					version = NutzdatenHeaderCTypeVersion.Item10,
					NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20),
					Empfaenger = new NDH_EmpfaengerCType() {
						id = EmpfaengerIDSType.L,
						Value = _clientInfo.Empfaenger
					},
					Hersteller = new NDH_HerstellerCType() {
						ProduktName = _productInfo.AppTitle,
						ProduktVersion = _productInfo.Version
					},
					DatenLieferant = _clientInfo.DatenLieferant
				},
				Nutzdaten = new NutzdatenCType() {
					Anmeldungssteuern = new AnmeldungssteuernCType() {

					}
				}
			};

			return DatenTeil[this._nutzdatenBlockIndex];
		}


		public string SerializeSending(bool validateDataPartOnly) {

			try {
				var xmlSerializer = new SerializationService(validateDataPartOnly);
				return xmlSerializer.Serialize(this, true);

			} catch (Exception ex) {
				var sb = new System.Text.StringBuilder(ex.Message);
				if (ex.InnerException != null) {
					sb.AppendLine(ex.InnerException.Message);
				}
				throw new System.IO.InvalidDataException(sb.ToString(), ex);
			}
		}

		#region IElsterTaxCase Members

		public int Code {
			get {
				int code;
				try {
					code = int.Parse(Helper.ToString2(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum));
				} catch {
					code = 0;
				}
				return code;
			}
		}

		public bool IsCorrection {
			get {
				bool isCorrection;
				try {
					isCorrection = (DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified);
				} catch {
					isCorrection = false;
				}
				return isCorrection;
			}
		}

		public string SerializeSending() {
			return this.SerializeSending(true);
		}

		public string TaxIdentNr {
			//reference to mandanten nr
			get {
				string taxIdentNr;
				try {
					taxIdentNr = DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr;
				} catch {
					taxIdentNr = string.Empty;
				}
				return taxIdentNr;
			}
		}

		public string TaxNr {
			get {
				string taxNr;
				try {
					taxNr = DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Steuernummer;
				} catch {
					taxNr = string.Empty;
				}
				return taxNr;
			}
		}

		public ElsterTaxType TaxType {
			get {
				return ElsterTaxType.Lohnsteuer;
			}
		}

		public int Year {
			get {
				int year;
				try {
					year = int.Parse(Helper.ToString2(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr));
				} catch {
					year = 0;
				}
				return year;
			}
		}

		#endregion

		#region IElsterMain Members
		public System.Collections.Generic.IList<IElsterNutzdatenBlock> NutzdatenBlockList {
			get { return this.DatenTeil.ToList<IElsterNutzdatenBlock>(); }
		}

		IElsterTransferHeader IElsterMain.TransferHeader {
			get { return this.TransferHeader; }
		}

		#endregion
	}
}
