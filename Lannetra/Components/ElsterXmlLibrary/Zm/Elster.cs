using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;

namespace Lannetra.Components.ElsterXmlLibrary.Zm {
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
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterSchema, IElsterTaxCase, IElsterTaxCaseBase, IElsterMain {

        private TransferHeaderCType transferHeaderField;

        private NutzdatenblockCType[] datenTeilField;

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
        [System.Xml.Serialization.XmlArray(Order=1)]
        [System.Xml.Serialization.XmlArrayItem("Nutzdatenblock", IsNullable=false)]
        public NutzdatenblockCType[] DatenTeil {
            get {
                return this.datenTeilField;
            }
            set {
                this.datenTeilField = value;
            }
        }

        IClientInfo _clientInfo;
        IProductInfo _productInfo;
        int _nutzdatenBlockIndex = -1;

        public Elster() {
        }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount) {
            Init(clientInfo, nutzdatenBlockCount, DatenArtSType.ZMDO);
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
            _clientInfo = clientInfo;
            _productInfo = clientInfo.ProductInfo;
            bool testmerker = clientInfo.Provider.TestmerkerSetByApp;
            TransferHeader = new TransferHeaderCType() {
                Verfahren = VerfahrenSType.ElsterAnmeldung,
                DatenArt = (datenArtSType == null) ? DatenArtSType.ZMDO : (DatenArtSType)datenArtSType,
                Vorgang = VorgangSType.getSig,
                Testmerker = testmerker ? (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Zm)) : TestmerkerSType.Item000000000,
                TestmerkerSpecified = testmerker,
                DatenLieferant = (clientInfo.Provider.ElsterDataSupplier == null) ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
                HerstellerID = _productInfo.HerstellerId,
                RC = new RCCType()
            };
            DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }

        public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount) {
            _nutzdatenBlockIndex++;
            if (DatenTeil != null && _nutzdatenBlockIndex >= DatenTeil.Length) {
                throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", _nutzdatenBlockIndex));
            }
            if (DatenTeil == null) {
                DatenTeil = new NutzdatenblockCType[1];
            }
            DatenTeil[_nutzdatenBlockIndex] = new NutzdatenblockCType {
                NutzdatenHeader = new NutzdatenHeaderCType {
                    version = NutzdatenHeaderCTypeVersion.Item10,
                    NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20),
                    Empfaenger = new NDH_EmpfaengerCType {
                        id = EmpfaengerIDSType.L,
                        Value = _clientInfo.Empfaenger
                    },
                    Hersteller = new NDH_HerstellerCType {
                        ProduktName = _productInfo.AppTitle,
                        ProduktVersion = _productInfo.Version
                    },
                    DatenLieferant = _clientInfo.DatenLieferant
                },
                Nutzdaten = new NutzdatenCType()
            };
            return DatenTeil[_nutzdatenBlockIndex];
        }

        public string SerializeSending(bool validateDataPartOnly) {
            try {
                return new SerializationService(validateDataPartOnly).Serialize(this, true);
            }
            catch (Exception e) {
                StringBuilder message = new StringBuilder(e.Message);
                if (e.InnerException != null) {
                    message.AppendLine(e.InnerException.Message);
                }
                throw new InvalidDataException(message.ToString(), e);
            }
        }

        public string SerializeSending() {
            return SerializeSending(true);
        }

        private zmType Zm {
            get { return (DatenTeil != null && DatenTeil.Length > 0 && DatenTeil[0] != null && DatenTeil[0].Nutzdaten != null) ? DatenTeil[0].Nutzdaten.zm : null; }
        }

        /// <summary>
        /// the quarter (Meldezeitraum) of the first line of the data part
        /// </summary>
        public int Code {
            get {
                try {
                    var zeile = Zm.unternehmer.First().zmzeilen.First(x => x.mzr != null);
                    return zeile.mzr.quart;
                }
                catch {
                    return 0;
                }
            }
        }

        public bool IsCorrection {
            get { return false; }
        }

        public string TaxIdentNr {
            get { return string.Empty; }
        }

        public string TaxNr {
            get { return Zm == null ? string.Empty : Zm.TaxNr; }
        }

        public ElsterTaxType TaxType {
            get { return ElsterTaxType.Zm; }
        }

        public int Year {
            get { return Zm == null ? 0 : Zm.Year; }
        }

        public IList<IElsterNutzdatenBlock> NutzdatenBlockList {
            get { return DatenTeil.ToList<IElsterNutzdatenBlock>(); }
        }

        IElsterTransferHeader IElsterMain.TransferHeader {
            get { return TransferHeader; }
        }
    }
}
