namespace Lannetra.Components.ElsterXmlLibrary.Lsta2009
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
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml;
    using System.IO;
    using System.Text;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "http://www.elster.de/2002/XMLSchema", IsNullable = false)]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class Elster : IElsterSchema, IElsterTaxCase, IElsterTaxCaseBase, IElsterMain
    {
        private TransferHeaderCType transferHeaderField;
        private NutzdatenblockCType[] datenTeilField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public TransferHeaderCType TransferHeader
        {
            get
            {
                return this.transferHeaderField;
            }
            set
            {
                this.transferHeaderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Nutzdatenblock", IsNullable = false)]
        public NutzdatenblockCType[] DatenTeil
        {
            get
            {
                return this.datenTeilField;
            }
            set
            {
                this.datenTeilField = value;
            }
        }

        #region helpers

        private IClientInfo _clientInfo;
        private IProductInfo _productInfo;
        private int _nutzdatenBlockIndex = -1;

        public Elster()
        {
        }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount)
        {
            Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);
        }

        public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType)
        {
            if (clientInfo == null)
            {
                throw new System.ArgumentException("clientInfo");
            }
            if (clientInfo.ProductInfo == null) {
                throw new System.ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
            }
            if (clientInfo.Provider == null) {
                throw new System.ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");
            }

            _clientInfo = clientInfo;
            if (clientInfo.ProductInfo != null)
            {
                _productInfo = clientInfo.ProductInfo;
            }
            TransferHeader = new TransferHeaderCType
            {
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

        private TestmerkerSType GetTestmerker()
        {
            TestmerkerSType result = TestmerkerSType.Item000000000;
            if (_clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp) {
                result = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.Lsta));
            }
            return result;
        }

        private bool IsTestmerkerSpecified()
        {
            bool result = false;
            if (_clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp) {
                result = _clientInfo.Provider.TestmerkerSetByApp;
            }
            return result;
        }

        #endregion helpers

        public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount)
        {
            _nutzdatenBlockIndex += 1;
            if (DatenTeil != null && _nutzdatenBlockIndex >= DatenTeil.Length)
            {
                throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", _nutzdatenBlockIndex));
            }
            if (DatenTeil == null)
            {
                DatenTeil = new NutzdatenblockCType[1];
            }
            DatenTeil[_nutzdatenBlockIndex] = new NutzdatenblockCType
            {
                NutzdatenHeader = new NutzdatenHeaderCType
                {
                    version = NutzdatenHeaderCTypeVersion.Item10,
                    NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20),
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
                Nutzdaten = new NutzdatenCType
                {
                    Anmeldungssteuern = new AnmeldungssteuernCType
                    {
                    }
                }
            };
            return DatenTeil[_nutzdatenBlockIndex];
        }

        /// <summary>
        /// Serializes tax case container to string.
        /// </summary>
        /// <returns>String with serialized data</returns>
        public string SerializeSending(bool validateDataPartOnly)
        {
            try
            {
                return new SerializationService(validateDataPartOnly).Serialize(this, true);
            }
            catch (Exception exception)
            {
                var sb = new StringBuilder(exception.Message);
                if (exception.InnerException != null)
                {
                    sb.AppendLine(exception.InnerException.Message);
                }
                throw new InvalidDataException(sb.ToString(), exception);
            }
        }

        public int Code
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        return Int32.Parse(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum.ToString2());
                    }
                }
                catch
                { }
                return 0;
            }
        }

        /// <summary>
        /// getter for isCorrection from model
        /// </summary>
        /// <returns></returns>
        public bool IsCorrection
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified;
                    }
                }
                catch
                { }
                return false;
            }
        }

        public string SerializeSending()
        {
            return SerializeSending(true);
        }

        public string TaxIdentNr
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr;
                    }
                }
                catch
                { }
                return string.Empty;
            }
        }

        public string TaxNr
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Steuernummer;
                    }
                }
                catch
                { }
                return string.Empty;
            }
        }

        public ElsterTaxType TaxType
        {
            get
            {
                return ElsterTaxType.Lsta;
            }
        }

        public int Year
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        return Int32.Parse(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr.ToString2());
                    }
                }
                catch
                { }
                return 0;
            }
        }

        /// <summary>
        /// getter for Nutzdatenblocke
        /// </summary>
        /// <returns>collection of nutzdatenblocke</returns>
        public System.Collections.Generic.IList<IElsterNutzdatenBlock> NutzdatenBlockList
        {
            get
            {
                return DatenTeil.ToList<IElsterNutzdatenBlock>();
            }
        }

        IElsterTransferHeader IElsterMain.TransferHeader
        {
            get
            {
                return this.TransferHeader;
            }
        }
    }
}
