namespace Lannetra.Components.ElsterXmlLibrary.Lsta2004
{
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using NDH_HerstellerCType = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_HerstellerCType;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2015.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;

    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <remarks/>
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot(Namespace = "http://www.elster.de/2002/XMLSchema", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class Elster : IElsterSchema, IElsterTaxCase, IElsterTaxCaseBase, IElsterMain
    {
        /// <remarks/>
        [XmlElement(Order = 0)]
        public TransferHeaderCType TransferHeader { get; set; }

        /// <remarks/>
        [XmlArray(Order = 1)]
        [XmlArrayItem("Nutzdatenblock", IsNullable = false)]
        public NutzdatenblockCType[] DatenTeil { get; set; }
    
        private int _nutzdatenBlockIndex = -1;

        private IClientInfo _clientInfo;

        private IProductInfo _productInfo;

        public Elster()
        {
        }

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount)
        {
            this.Init(clientInfo, nutzdatenBlockCount, DatenArtSType.LStA);
        }

        public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType)
        {
            if (clientInfo == null)
            {
                throw new ArgumentException("clientInfo");
            }

            if (clientInfo.ProductInfo == null)
            {
                throw new ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
            }

            if (clientInfo.Provider == null)
            {
                throw new ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");
            }

            this._clientInfo = clientInfo;

            if (clientInfo.ProductInfo != null)
            {
                this._productInfo = clientInfo.ProductInfo;
            }

            this.TransferHeader = new TransferHeaderCType
                                      {
                                          Verfahren = VerfahrenSType.ElsterAnmeldung, 
                                          DatenArt = datenArtSType == null ? DatenArtSType.LStA : (DatenArtSType)datenArtSType, 
                                          Vorgang = VorgangSType.getSig, 
                                          Testmerker = this.GetTestmerker(),
                                          TestmerkerSpecified = this.IsTestmerkerSpecified(),
                                          DatenLieferant = clientInfo.Provider.ElsterDataSupplier == null ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
                                          HerstellerID = this._productInfo == null ? string.Empty : this._productInfo.HerstellerId,
                                          RC = new RCCType()
                                      };

            this.DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }

        private TestmerkerSType GetTestmerker()
        {
            var result = TestmerkerSType.Item000000000;
            if (this._clientInfo != null && this._clientInfo.Provider.TestmerkerSetByApp)
            {
                result =
                    (TestmerkerSType)
                    Helper.FromString(
                        typeof(TestmerkerSType), 
                        Helper.GetTestmerker(ElsterTaxType.Lsta));
            }

            return result;
        }

        private bool IsTestmerkerSpecified()
        {
            var result = false;
            if (this._clientInfo != null && this._clientInfo.Provider.TestmerkerSetByApp)
            {
                result = this._clientInfo.Provider.TestmerkerSetByApp;
            }

            return result;
        }

        public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount)
        {
            this._nutzdatenBlockIndex++;

            if (this.DatenTeil != null && this._nutzdatenBlockIndex >= this.DatenTeil.Length)
            {
                throw new ArgumentOutOfRangeException(
                    string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", this._nutzdatenBlockIndex));
            }

            if (this.DatenTeil == null)
            {
                this.DatenTeil = new NutzdatenblockCType[1];
            }

            this.DatenTeil[this._nutzdatenBlockIndex] = new NutzdatenblockCType
                                                            {
                                                                NutzdatenHeader =
                                                                    new NutzdatenHeaderCType
                                                                        {
                                                                            version =
                                                                                NutzdatenHeaderCTypeVersion.Item10, 
                                                                            NutzdatenTicket =
                                                                                Guid.NewGuid()
                                                                                    .ToString()
                                                                                    .Replace("-", string.Empty)
                                                                                    .Substring(0, 20), 
                                                                            Empfaenger =
                                                                                new NDH_EmpfaengerCType
                                                                                    {
                                                                                        id =
                                                                                            EmpfaengerIDSType.L, 
                                                                                        Value =
                                                                                            this._clientInfo.Empfaenger
                                                                                    }, 
                                                                            Hersteller =
                                                                                new NDH_HerstellerCType
                                                                                    {
                                                                                        ProduktName =
                                                                                            this._productInfo.AppTitle, 
                                                                                        ProduktVersion =
                                                                                            this._productInfo.Version
                                                                                    }, 
                                                                            DatenLieferant =
                                                                                this._clientInfo.DatenLieferant
                                                                        }, 
                                                                Nutzdaten =
                                                                    new NutzdatenCType { Anmeldungssteuern = new AnmeldungssteuernCType() }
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
                var info = new StringBuilder(ex.Message);
                if (ex.InnerException != null)
                {
                    info.AppendLine(ex.InnerException.Message);
                }

                throw new InvalidDataException(info.ToString(), ex);
            }
        }

        public int Code
        {
            get
            {
                try
                {
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0)
                    {
                        return int.Parse(Helper.ToString2(this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Zeitraum));
                    }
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
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0)
                    {
                        return this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Kz10Specified;
                    }
                }
                catch
                {
                }

                return false;
            }
        }

        /// <summary>
        /// check data and serialize
        /// </summary>
        /// <returns>serialized xml</returns>
        /// <exception cref="Exception">data not valid</exception>
        public string SerializeSending()
        {
            return this.SerializeSending(true);
        }

        public string TaxIdentNr
        {
            get
            {
                try
                {
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0)
                    {
                        return this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Mandant.MandantenNr;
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
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0)
                    {
                        return this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Steuernummer;
                    }
                }
                catch
                {
                }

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
                    if (this.DatenTeil != null && this.DatenTeil.Length != 0)
                    {
                        return int.Parse(Helper.ToString2(this.DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Lohnsteueranmeldung.Jahr));
                    }
                }
                catch
                {
                }

                return 0;
            }
        }

        public System.Collections.Generic.IList<IElsterNutzdatenBlock> NutzdatenBlockList
        {
            get
            {
                return this.DatenTeil.ToList<IElsterNutzdatenBlock>();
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
