using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2013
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterSchema
    {

        private TransferHeaderCType transferHeaderField;

        private NutzdatenblockCType[] datenTeilField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Nutzdatenblock", IsNullable=false)]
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


        private IClientInfo _clientInfo;

        private IProductInfo _productInfo;

        private int _nutzdatenBlockIndex = -1;

        public Elster() { }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount)
        {
            Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);
        }
        public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType)
        {
            if (clientInfo == null) throw new ArgumentException("clientInfo");
            if (clientInfo.ProductInfo == null) throw new ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
            if (clientInfo.Provider == null) throw new ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");
            this._clientInfo = clientInfo;
            if (clientInfo.ProductInfo != null)
            {
                this._productInfo = clientInfo.ProductInfo;
            }

            this.TransferHeader = new TransferHeaderCType()
            {
                Verfahren = VerfahrenSType.ElsterAnmeldung,
                DatenArt = (DatenArtSType)(datenArtSType == null ? DatenArtSType.LStA : datenArtSType),
                Vorgang = VorgangSType.getSig,
                Testmerker = GetTestmerker(),
                TestmerkerSpecified = IsTestmerkerSpecified(),
                DatenLieferant = clientInfo.Provider.ElsterDataSupplier == null ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
                HerstellerID = (this._productInfo == null) ? string.Empty : this._productInfo.HerstellerId,
                RC = new RCCType()
            };

            this.DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }

        private TestmerkerSType GetTestmerker()
        {
            TestmerkerSType value = TestmerkerSType.Item000000000;
            if (this._clientInfo != null && this._clientInfo.Provider.TestmerkerSetByApp)
            {
                value = (TestmerkerSType)Helper.FromString(typeof(TestmerkerSType), Helper.GetTestmerker(ElsterTaxType.lsta));
            }
            return value;
        }

        private bool IsTestmerkerSpecified()
        {
            bool result = false;
            if (this._clientInfo != null && this._clientInfo.Provider.TestmerkerSetByApp)
            {
                result = this._clientInfo.Provider.TestmerkerSetByApp;
            }
            return result;
        }

        public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount)
        {

            this._nutzdatenBlockIndex++;
            if ((DatenTeil != null) && (this._nutzdatenBlockIndex >= DatenTeil.Length))
            {
                throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", this._nutzdatenBlockIndex));
            }
            else if (DatenTeil == null)
            {
                DatenTeil = (new NutzdatenblockCType[1]);
            }


            this.DatenTeil[this._nutzdatenBlockIndex] = new NutzdatenblockCType()
            {
                NutzdatenHeader = new NutzdatenHeaderCType
                {
                    version = NutzdatenHeaderCTypeVersion.Item10,
                    NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20),
                    Empfaenger = new NDH_EmpfaengerCType
                    {
                        id = EmpfaengerIDSType.L,
                        Value = this._clientInfo.Empfaenger
                    },
                    Hersteller = new NDH_HerstellerCType
                    {
                        ProduktName = this._productInfo.AppTitle,
                        ProduktVersion = this._productInfo.Version
                    },
                    DatenLieferant = this._clientInfo.DatenLieferant
                },
                Nutzdaten = new NutzdatenCType()
                {

                    Anmeldungssteuern = new AnmeldungssteuernCType()
                }
            };

            return this.DatenTeil[this._nutzdatenBlockIndex];
        }

        public string SerializeSending(bool validateDataPartOnly)
        {
            try
            {
                var serializationService = new SerializationService(validateDataPartOnly);
                return serializationService.Serialize(this, true);
            }
            catch (Exception ex)
            {
                var errorMessageBuilder = new StringBuilder(ex.Message);
                if (ex.InnerException != null)
                {
                    errorMessageBuilder.AppendLine(ex.InnerException.Message);
                }
                throw new System.IO.InvalidDataException(errorMessageBuilder.ToString(), ex);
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
                        return int.Parse(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum.ToString2());
                    }
                }
                catch { }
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
                    {
                        return DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified;
                    }
                }
                catch { }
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
                        var nutzdatenCType = DatenTeil[0].Nutzdaten;
                        return (nutzdatenCType != null &&
                                nutzdatenCType.Anmeldungssteuern != null &&
                                nutzdatenCType.Anmeldungssteuern.Steuerfall != null &&
                                nutzdatenCType.Anmeldungssteuern.Steuerfall.Mandant != null)
                            ? nutzdatenCType.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr
                            : String.Empty;
                    }
                }
                catch
                {
                }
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
                catch { }
                return string.Empty;
            }
        }
        public ElsterTaxType TaxType
        {
            get { return ElsterTaxType.lsta; }
        }

        public int Year
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        return int.Parse(DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr.ToString2());
                    }
                }
                catch { }
                return 0;
            }
        }

        public IList<IElsterNutzdatenBlock> NutzdatenBlockList
        {
            get { return this.DatenTeil.ToList<IElsterNutzdatenBlock>(); }
        }

        #region IElsterMain Members

        IElsterTransferHeader IElsterMain.TransferHeader
        {
            get
            {
                return this.TransferHeader;
            }
        }

        #endregion
    }
}
