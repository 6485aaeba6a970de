namespace Lannetra.Components.ElsterXmlLibrary.Lsta2008 {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz : Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz {
        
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
        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz.ElsterInfo {
            get {
                return System.Linq.Enumerable.ToList(this.ElsterInfo ?? new string[0]);
            }
        }
        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz.Info {
            get {
                return System.Linq.Enumerable.ToList(this.Info ?? new string[0]);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : Lannetra.Components.ElsterInterfaces.V2.IElsterSchema, Lannetra.Components.ElsterInterfaces.V2.IElsterTaxCase, Lannetra.Components.ElsterInterfaces.V2.IElsterTaxCaseBase, Lannetra.Components.ElsterInterfaces.V2.IElsterMain {
        
        private TransferHeaderCType transferHeaderField;
        
        private NutzdatenblockCType[] datenTeilField;
        
        private Lannetra.Components.ElsterInterfaces.V2.IClientInfo _clientInfo;
        
        private Lannetra.Components.ElsterInterfaces.V2.IProductInfo _productInfo;
        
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
        
        public Elster() {
        }
        
        public Elster(Lannetra.Components.ElsterInterfaces.V2.IClientInfo clientInfo, int nutzdatenBlockCount) {
            this.Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);
        }
        
        public void Init(Lannetra.Components.ElsterInterfaces.V2.IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType) {
            if (clientInfo == null) {
                throw new System.ArgumentException("clientInfo");
            }
            if (clientInfo.ProductInfo == null) {
                throw new System.ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
            }
            if (clientInfo.Provider == null) {
                throw new System.ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");
            }
            this._clientInfo = clientInfo;
            if (clientInfo.ProductInfo != null) {
                this._productInfo = clientInfo.ProductInfo;
            }
            TransferHeaderCType header = new TransferHeaderCType();
            header.Verfahren = VerfahrenSType.ElsterAnmeldung;
            header.DatenArt = datenArtSType == null ? DatenArtSType.LStA : (DatenArtSType)datenArtSType;
            header.Vorgang = VorgangSType.getSig;
            header.Testmerker = this.GetTestmerker();
            header.TestmerkerSpecified = this.IsTestmerkerSpecified();
            header.DatenLieferant = clientInfo.Provider.ElsterDataSupplier == null ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString();
            header.HerstellerID = this._productInfo == null ? string.Empty : this._productInfo.HerstellerId;
            header.RC = new RCCType();
            this.TransferHeader = header;
            this.DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }
        
        private TestmerkerSType GetTestmerker() {
            TestmerkerSType testmerker = TestmerkerSType.Item000000000;
            if (this._clientInfo != null && this._clientInfo.Provider.TestmerkerSetByApp) {
                testmerker = (TestmerkerSType)Lannetra.Components.ElsterObjects.Helper.FromString(typeof(TestmerkerSType), Lannetra.Components.ElsterObjects.Helper.GetTestmerker(Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType.Lsta));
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
        
        public Lannetra.Components.ElsterInterfaces.V2.INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount) {
            this._nutzdatenBlockIndex++;
            if (this.DatenTeil != null && this._nutzdatenBlockIndex >= this.DatenTeil.Length) {
                throw new System.ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", this._nutzdatenBlockIndex));
            }
            if (this.DatenTeil == null) {
                this.DatenTeil = new NutzdatenblockCType[1];
            }
            NutzdatenHeaderCType nutzdatenHeader = new NutzdatenHeaderCType();
            nutzdatenHeader.version = NutzdatenHeaderCTypeVersion.Item10;
            nutzdatenHeader.NutzdatenTicket = System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20);
            nutzdatenHeader.Empfaenger = new NDH_EmpfaengerCType();
            nutzdatenHeader.Empfaenger.id = EmpfaengerIDSType.L;
            nutzdatenHeader.Empfaenger.Value = this._clientInfo.Empfaenger;
            nutzdatenHeader.Hersteller = new NDH_HerstellerCType();
            nutzdatenHeader.Hersteller.ProduktName = this._productInfo.AppTitle;
            nutzdatenHeader.Hersteller.ProduktVersion = this._productInfo.Version;
            nutzdatenHeader.DatenLieferant = this._clientInfo.DatenLieferant;
            NutzdatenCType nutzdaten = new NutzdatenCType();
            nutzdaten.Anmeldungssteuern = new AnmeldungssteuernCType();
            NutzdatenblockCType block = new NutzdatenblockCType();
            block.NutzdatenHeader = nutzdatenHeader;
            block.Nutzdaten = nutzdaten;
            this.DatenTeil[this._nutzdatenBlockIndex] = block;
            return this.DatenTeil[this._nutzdatenBlockIndex];
        }
        
        public string SerializeSending(bool validateDataPartOnly) {
            try {
                return new Lannetra.Components.ElsterObjects.SerializationService(validateDataPartOnly).Serialize(this, true);
            }
            catch (System.Exception ex) {
                System.Text.StringBuilder message = new System.Text.StringBuilder(ex.Message);
                if (ex.InnerException != null) {
                    message.AppendLine(ex.InnerException.Message);
                }
                throw new System.IO.InvalidDataException(message.ToString(), ex);
            }
        }
        
        public int Code {
            get {
                try {
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0) {
                        return int.Parse(Lannetra.Components.ElsterObjects.Helper.ToString2(this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum));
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
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0) {
                        return this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified;
                    }
                }
                catch {
                }
                return false;
            }
        }
        
        public string SerializeSending() {
            return this.SerializeSending(true);
        }
        
        public string TaxIdentNr {
            get {
                try {
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0) {
                        return this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr;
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
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0) {
                        return this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Steuernummer;
                    }
                }
                catch {
                }
                return string.Empty;
            }
        }
        
        public Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType TaxType {
            get {
                return Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType.Lsta;
            }
        }
        
        public int Year {
            get {
                try {
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0) {
                        return int.Parse(Lannetra.Components.ElsterObjects.Helper.ToString2(this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr));
                    }
                }
                catch {
                }
                return 0;
            }
        }
        
        public System.Collections.Generic.IList<Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenBlock> NutzdatenBlockList {
            get {
                return System.Linq.Enumerable.ToList<Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenBlock>(this.DatenTeil);
            }
        }
        
        Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader Lannetra.Components.ElsterInterfaces.V2.IElsterMain.TransferHeader {
            get {
                return this.TransferHeader;
            }
        }
    }
}
