namespace Lannetra.Components.ElsterXmlLibrary.Lsta2005
{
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
    using System.Linq;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterSchema, IElsterTaxCase {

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

        private IClientInfo _clientInfo;
        private IProductInfo _productInfo;
        private int _nutzdatenBlockIndex = -1;

        public Elster() {
        }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount) {
            Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);
        }

        public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType) {
            if (clientInfo == null)
                throw new System.ArgumentException("clientInfo");

            if (clientInfo.ProductInfo == null)
                throw new System.ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");

            if (clientInfo.Provider == null)
                throw new System.ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");

            this._clientInfo = clientInfo;

            if (clientInfo.ProductInfo != null)
                this._productInfo = clientInfo.ProductInfo;

            this.TransferHeader = new TransferHeaderCType() {
                Verfahren = VerfahrenSType.ElsterAnmeldung,
                DatenArt = datenArtSType == null ? DatenArtSType.LStA : (DatenArtSType)datenArtSType,
                Vorgang = VorgangSType.getSig,
                Testmerker = GetTestmerker(),
                TestmerkerSpecified = IsTestmerkerSpecified(),
                DatenLieferant = clientInfo.Provider.ElsterDataSupplier == null ? string.Empty : (clientInfo.Provider.ElsterDataSupplier.ToString()),
                HerstellerID = this._productInfo == null ? string.Empty : (this._productInfo.HerstellerId),
                RC = new RCCType()
            };

            this.DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }

        private TestmerkerSType GetTestmerker() {
            TestmerkerSType ret = TestmerkerSType.Item000000000;

            if (_clientInfo != null) {
                if (_clientInfo.Provider.TestmerkerSetByApp) {
                    ret = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Lsta));
                }
            }

            return ret;
        }

        private bool IsTestmerkerSpecified() {
            bool ret = false;

            if (_clientInfo != null) {
                if (_clientInfo.Provider.TestmerkerSetByApp) {
                    ret = _clientInfo.Provider.TestmerkerSetByApp;
                }
            }

            return ret;
        }

        public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount) {
            _nutzdatenBlockIndex++;
            if ((this.DatenTeil != null) && (_nutzdatenBlockIndex >= this.DatenTeil.Length))
                throw new System.ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", _nutzdatenBlockIndex));
            if (this.DatenTeil == null) {
                this.DatenTeil = new NutzdatenblockCType[1];
            }
            this.DatenTeil[_nutzdatenBlockIndex] = new NutzdatenblockCType() {
                NutzdatenHeader = new NutzdatenHeaderCType() {
                    version = NutzdatenHeaderCTypeVersion.Item10,
                    NutzdatenTicket = System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20),
                    Empfaenger = new NDH_EmpfaengerCType() {
                        id = EmpfaengerIDSType.L,
                        Value = this._clientInfo.Empfaenger
                    },
                    Hersteller = new NDH_HerstellerCType() {
                        ProduktName = this._productInfo.AppTitle,
                        ProduktVersion = this._productInfo.Version
                    },
                    DatenLieferant = this._clientInfo.DatenLieferant
                },
                Nutzdaten = new NutzdatenCType() {
                    Anmeldungssteuern = new AnmeldungssteuernCType()
                }
            };

            return this.DatenTeil[_nutzdatenBlockIndex];
        }

        public string SerializeSending(bool validateDataPartOnly) {
            try {
                var serializationService = new Lannetra.Components.ElsterObjects.SerializationService(validateDataPartOnly);
                return serializationService.Serialize(this, true);
            } catch (System.Exception e) {
                var errorMessage = new System.Text.StringBuilder(e.Message);

                if (e.InnerException != null) {
                    errorMessage.AppendLine(e.InnerException.Message);
                }

                throw new System.IO.InvalidDataException(errorMessage.ToString(), e);
            }
        }

        public int Code {
            get {
                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return int.Parse(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum.ToString2());
                    }
                }
                catch { 
                }

                return 0;
            }
        }

        public bool IsCorrection {
            get {

                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified;
                    }
                }
                catch {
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
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr;
                    }
                }
                catch {
                }

                return string.Empty;
            }
        }

        public string TaxNr {
            get {
                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Steuernummer;
                    }
                }
                catch {
                }

                return string.Empty;
            }
        }

        public ElsterTaxType TaxType {
            get {
                return ElsterTaxType.Lsta;
            }
        }

        public int Year {
            get {
                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return int.Parse(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr.ToString2());
                    }
                }
                catch {
                }

                return 0;
            }
        }

        public System.Collections.Generic.IList<IElsterNutzdatenBlock> NutzdatenBlockList {
            get { return DatenTeil.ToList<IElsterNutzdatenBlock>(); }
        }

        IElsterTransferHeader IElsterMain.TransferHeader {
            get { return TransferHeader; }
        }
    }
}
