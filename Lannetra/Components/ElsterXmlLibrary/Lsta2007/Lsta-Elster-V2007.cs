namespace Lannetra.Components.ElsterXmlLibrary.Lsta2007 {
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
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using Lannetra.Components.ElsterObjects;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz : IElsterTransferHeaderZusatz {
        
        private string[] infoField;
        
        private string[] elsterInfoField;

        [System.Xml.Serialization.XmlElementAttribute("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order=1)]
        public string[] ElsterInfo {
            get {
                return this.elsterInfoField;
            }
            set {
                this.elsterInfoField = value;
            }
        }

        IList<string> IElsterTransferHeaderZusatz.ElsterInfo
        {
            get { return ElsterInfo == null ? new List<string>() : ElsterInfo.ToList(); }
        }

        IList<string> IElsterTransferHeaderZusatz.Info
        {
            get { return Info == null ? new List<string>() : Info.ToList(); }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterSchema {
        
        private TransferHeaderCType transferHeaderField;
        
        private NutzdatenblockCType[] datenTeilField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TransferHeaderCType TransferHeader {
            get {
                return this.transferHeaderField;
            }
            set {
                this.transferHeaderField = value;
            }
        }
        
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


		private int _nutzdatenBlockIndex = -1;
		private IClientInfo _clientInfo;
		private IProductInfo _productInfo;

		public Elster() {}
		public Elster(IClientInfo clientInfo, int nutzdatenBlockCount) {
			Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);
		}


		public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType) {
			if (clientInfo == null)
				throw new ArgumentException("clientInfo");
			if (clientInfo.ProductInfo == null)
				throw new ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
			if (clientInfo.Provider == null)
				throw new ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");			
			
			_clientInfo = clientInfo;
			if (clientInfo.ProductInfo != null)
				_productInfo = clientInfo.ProductInfo;

			TransferHeader = new TransferHeaderCType {
				Verfahren = VerfahrenSType.ElsterAnmeldung,
				DatenArt = datenArtSType == null ? DatenArtSType.LStA : (DatenArtSType)datenArtSType,
				Vorgang = VorgangSType.getSig,
				Testmerker = GetTestmerker(),
				TestmerkerSpecified = IsTestmerkerSpecified(),
				DatenLieferant = clientInfo.Provider.ElsterDataSupplier == null
					? String.Empty
					: clientInfo.Provider.ElsterDataSupplier.ToString(),
				HerstellerID = _productInfo == null ? String.Empty : _productInfo.HerstellerId,
				RC = new RCCType()
			};

			DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
		}

		private TestmerkerSType GetTestmerker() {
			var testmerkerValue = TestmerkerSType.Item000000000;
			if (_clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp) {
				testmerkerValue = (TestmerkerSType) Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Lssta));
			}
			return testmerkerValue;

		}
		private bool IsTestmerkerSpecified() {
			var isTestmerkerSpecified = false;
			if (_clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp) {
				isTestmerkerSpecified = _clientInfo.Provider.TestmerkerSetByApp;
			}
			return isTestmerkerSpecified;			
		}

		public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount) {
			_nutzdatenBlockIndex++;
			if (DatenTeil != null && _nutzdatenBlockIndex >= DatenTeil.Length)
				throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}",_nutzdatenBlockIndex));
			if (DatenTeil == null) //lazyLoading because for count(datenTeil) is not known at object creation
				DatenTeil = new NutzdatenblockCType[1];
			DatenTeil[_nutzdatenBlockIndex] = new NutzdatenblockCType {
				NutzdatenHeader = new NutzdatenHeaderCType
				{
					version = NutzdatenHeaderCTypeVersion.Item10,
					NutzdatenTicket = Guid.NewGuid().ToString("N").Substring(0,20),
					Empfaenger = new NDH_EmpfaengerCType
					{
						id = EmpfaengerIDSType.L,
						Value = _clientInfo.Empfaenger
					},
					Hersteller = new NDH_HerstellerCType
					{
						ProduktName = _productInfo.AppTitle,
						ProduktVersion = _productInfo.Version
					},
					DatenLieferant = _clientInfo.DatenLieferant
				},
				Nutzdaten = new NutzdatenCType {
					Anmeldungssteuern = new AnmeldungssteuernCType()
				}
			};

			return DatenTeil[_nutzdatenBlockIndex];
		} 

		public string SerializeSending(bool validateDataPartOnly) {
			try {
				return new SerializationService(validateDataPartOnly).Serialize(this, true);
			} catch(Exception ex) {
				var message = new System.Text.StringBuilder(ex.Message);
				if (ex.InnerException != null)
					message.AppendLine(ex.InnerException.Message);
				throw new System.IO.InvalidDataException(message.ToString(), ex);
			}
		}

	    public int Code
	    {
	        get
	        {
	            try
	            {
	                if (DatenTeil != null && DatenTeil.Length > 0)
	                    return Int32.Parse(
	                        DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum.ToString2());
	            }
	            catch
	            {
	            }
	            return 0;
	        }
	    }
        public bool IsCorrection
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified;
                }
                catch
                {
                }
                return false;
            }
        }
		public string SerializeSending() {
			return SerializeSending(true);		
		}

		public string TaxIdentNr {
			get {
				try {
					if (DatenTeil != null && DatenTeil.Length > 0)
						return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr;
				} catch { }
				return String.Empty;
			}
		}

		public string TaxNr {
			get {
				try {
					if (DatenTeil != null && DatenTeil.Length > 0)
						return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Steuernummer;
				} catch { }
				return String.Empty;
			}
		}

        public ElsterTaxType TaxType
        {
            get { return ElsterTaxType.Lssta; }
        }

		public int Year {
			get {
				try {
					if (DatenTeil != null && DatenTeil.Length > 0)
						return Int32.Parse(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr.ToString2());
				} catch { }
				return 0;
			}
		}

		public IList<IElsterNutzdatenBlock> NutzdatenBlockList {
			get { return DatenTeil.ToList<IElsterNutzdatenBlock>(); }
		}

		IElsterTransferHeader IElsterMain.TransferHeader {
			get { return TransferHeader; }
		}
	}
}
