namespace Lannetra.Components.ElsterXmlLibrary.Lsta2004 {
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using NDH_HerstellerCType = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_HerstellerCType;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using System;
    using System.Linq;
    using System.IO;
    using System.Collections.Generic;
    using System.Text;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterSchema, IElsterTaxCase {

        private TransferHeaderCType transferHeaderField;

        private NutzdatenblockCType[] datenTeilField;

        IClientInfo _clientInfo;
        IProductInfo _productInfo;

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

        public Elster() { 
        }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount) {
            this.Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);
        }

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
            this._clientInfo = clientInfo;

            if (clientInfo.ProductInfo != null) {
                this._productInfo = clientInfo.ProductInfo;
            }

            this.TransferHeader = new TransferHeaderCType() {
                Verfahren = VerfahrenSType.ElsterAnmeldung,
                DatenArt = (datenArtSType == null) ? DatenArtSType.LStA : (DatenArtSType)datenArtSType,
                Vorgang = VorgangSType.getSig,
                Testmerker = GetTestmerker(),
                TestmerkerSpecified = IsTestmerkerSpecified(),
                DatenLieferant = (clientInfo.Provider.ElsterDataSupplier == null) ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
                HerstellerID = (this._productInfo == null) ? string.Empty : this._productInfo.HerstellerId,
                RC = new RCCType()
            };

            this.DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }

        private TestmerkerSType GetTestmerker() {
            var testmerker = TestmerkerSType.Item000000000;
            if (_clientInfo != null) {
                if (_clientInfo.Provider.TestmerkerSetByApp == true) {
                    testmerker = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(TaxType));
                }
            }
            return testmerker;
        }

        private bool IsTestmerkerSpecified() {
            bool isSpecified = false;
            if (_clientInfo != null) {
                if (_clientInfo.Provider.TestmerkerSetByApp == true) {
                    isSpecified = _clientInfo.Provider.TestmerkerSetByApp;
                }
            }
            return isSpecified;
        }

        private int _nutzdatenBlockIndex = -1;
        public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount) {
            _nutzdatenBlockIndex++;
            if (DatenTeil != null && _nutzdatenBlockIndex >= DatenTeil.Length) {
                throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", _nutzdatenBlockIndex));
            }
            if (DatenTeil == null) {
                DatenTeil = new NutzdatenblockCType[1];
            }
            var nutzdatenBlock = new NutzdatenblockCType[] { new NutzdatenblockCType() { 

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
                    DatenLieferant =  _clientInfo.DatenLieferant
                },
                Nutzdaten = new NutzdatenCType() {
                    Anmeldungssteuern = new AnmeldungssteuernCType()
                }
            }};

            DatenTeil[_nutzdatenBlockIndex] = nutzdatenBlock[0];
            return DatenTeil[_nutzdatenBlockIndex];
        }

        public string SerializeSending(bool validateDataPartOnly) {
            try {
                return (new SerializationService(validateDataPartOnly)).Serialize(this, true);
            }
            catch (Exception x) {
                var sb = new StringBuilder(x.Message);
                if (x.InnerException != null) {
                    sb.AppendLine(x.InnerException.Message);
                }
                throw new InvalidDataException(sb.ToString(), x);
            }
        }

        public int Code {
            get {
                try {
                    return (DatenTeil == null || DatenTeil.Length == 0) ? 0 : int.Parse(Helper.ToString2(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum));
                }
                catch { }
                return 0;
            }
        }

        public bool IsCorrection {
            get {
                try {
                    return (DatenTeil == null || DatenTeil.Length == 0) ? false : DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified;
                }
                catch { }
                return false;
            }
        }

        public string SerializeSending() => this.SerializeSending(true);

        public string TaxIdentNr {
            get {
                try {
                    return (DatenTeil == null || DatenTeil.Length == 0) ? string.Empty : DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr;
                }
                catch { }
                return string.Empty;
            }
        }

        public string TaxNr {
            get {
                try {
                    return (DatenTeil == null || DatenTeil.Length == 0) ? string.Empty : DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Steuernummer;
                }
                catch { }
                return string.Empty;
            }
        }

        public ElsterTaxType TaxType {
            get { return ElsterTaxType.Lsta; }
        }

        public int Year {
            get {
                try {
                    return (DatenTeil == null || DatenTeil.Length == 0) ? 0 : int.Parse(Helper.ToString2(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr));
                }
                catch { }
                return 0;
            }
        }

        public IList<IElsterNutzdatenBlock> NutzdatenBlockList { get { return this.DatenTeil.Cast<IElsterNutzdatenBlock>().ToList(); } }
        IElsterTransferHeader IElsterMain.TransferHeader { get { return this.TransferHeader; } }
    }
}
