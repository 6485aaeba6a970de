using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Collections;

using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2014 {
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using Kz10 = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.Kz10;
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
    public class Elster :
        IElsterSchema,
        IElsterTaxCase,
        IElsterTaxCaseBase,
        IElsterMain {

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

        #region Init
        IClientInfo _clientInfo = null;
        IProductInfo _productInfo = null;
        int _nutzdatenBlockIndex = -1;
        public Elster()
            : base() {
        }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount)
            : this() {
            Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);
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
            if (clientInfo.ProductInfo != null) {
                _productInfo = clientInfo.ProductInfo;
            }
            TransferHeader = new TransferHeaderCType() {
                Verfahren = VerfahrenSType.ElsterAnmeldung,
                DatenArt = (datenArtSType == null) ? DatenArtSType.LStA : (DatenArtSType)datenArtSType,
                Vorgang = VorgangSType.getSig,
                Testmerker = GetTestmerker(),
                TestmerkerSpecified = IsTestmerkerSpecified(),
                DatenLieferant = (clientInfo.Provider.ElsterDataSupplier == null) ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
                HerstellerID = (_productInfo == null) ? string.Empty : _productInfo.HerstellerId,
                RC = new RCCType()
            };

            DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }

        #region helper functions GetTestmerker, IsTestmerkerSpecified
        private TestmerkerSType GetTestmerker() {
            TestmerkerSType ret = TestmerkerSType.Item000000000;
            if (_clientInfo != null) {
                if (_clientInfo.Provider.TestmerkerSetByApp) {
                    ret = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.LSTA));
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
        #endregion

        #endregion Init

        #region members from interface IElsterSchema
        /// <summary>
        /// add a data block with meta information to the xml-document
        /// </summary>
        /// <param name="blockMetadata">meta information of the data block</param>
        /// <param name="dataItemCount">amount of user data, specified in the meta information</param>
        /// <returns>new data block object</returns>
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
                    NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0,20),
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
                Nutzdaten = new NutzdatenCType {
                    Anmeldungssteuern = new AnmeldungssteuernCType()
                }
            };
            return DatenTeil[_nutzdatenBlockIndex];
        }

        /// <summary>
        /// serializes the xml-document, dataPart with or without validation
        /// </summary>
        /// <param name="validateDataPartOnly">perform xml-validation on datapart only, do not validate the send header</param>
        /// <returns>xml-document as string</returns>
        public string SerializeSending(bool validateDataPartOnly) {
            try {
                SerializationService serializationService = new SerializationService(validateDataPartOnly);
                return serializationService.Serialize(this, true);
            }
            catch (Exception e) {
                StringBuilder message = new StringBuilder(e.Message);
                if (e.InnerException != null) {
                    message.AppendLine(e.InnerException.Message);
                }
                throw new InvalidDataException(message.ToString(), e);
            }
        }
        #endregion

        #region members from interface IElsterTaxCase

        /// <summary>
        /// the period (Zeitraum) from data part
        /// </summary>
        public int Code {
            get {
                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return int.Parse(Helper.ToString2(
                        DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum));
                    }
                    else {
                        return 0;
                    }
                }
                catch {
                    return 0;
                }
            }
        }


        /// <summary>
        /// returns true if Kz10 was set in xml.
        /// </summary>
        public bool IsCorrection {
            get {
                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified;
                    }
                    else {
                        return false;
                    }
                }
                catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// serializes the xml-document with XmlValidation (default)
        /// </summary>
        /// <returns>xml-document as string</returns>
        public string SerializeSending() {
            return SerializeSending(true);
        }

        /// <summary>
        /// returns the Mandantennummer from data part
        /// </summary>
        public string TaxIdentNr {
            get {
                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        NutzdatenCType nutzdatenCType = DatenTeil[0].Nutzdaten;
                        if (nutzdatenCType != null && nutzdatenCType.Anmeldungssteuern != null
                                && nutzdatenCType.Anmeldungssteuern.Steuerfall != null
                                && nutzdatenCType.Anmeldungssteuern.Steuerfall.Mandant != null ) {
                            return nutzdatenCType.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr;
                        }
                    }
                    return string.Empty;
                }
                catch {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// the tax number from data part of the xml-document
        /// </summary>
        public string TaxNr {
            get {
                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Steuernummer;
                    }
                    else {
                        return string.Empty;
                    }
                }
                catch {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// TaxType of this schema (wage tax)
        /// </summary>
        public ElsterTaxType TaxType {
            get {
                return ElsterTaxType.LSTA;
            }
        }

        /// <summary>
        /// the 4-digit year from data part
        /// </summary>
        public int Year {
            get {
                try {
                    if (DatenTeil != null && DatenTeil.Length > 0) {
                        return int.Parse(Helper.ToString2(
                        DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr));
                    }
                    else {
                        return 0;
                    }
                }
                catch {
                    return 0;
                }
            }
        }

        public IList<IElsterNutzdatenBlock> NutzdatenBlockList {
            get {
                return DatenTeil.ToList<IElsterNutzdatenBlock>();
            }
        }

        #endregion


        #region members from interface IElsterMain

        IElsterTransferHeader IElsterMain.TransferHeader {
            get { return TransferHeader; }
        }

        #endregion

    }
}
