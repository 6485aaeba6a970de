namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using NDH_EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NDH_EmpfaengerCType;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : Lannetra.Components.ElsterInterfaces.V2.IElsterSchema, Lannetra.Components.ElsterInterfaces.V2.IElsterTaxCase, Lannetra.Components.ElsterInterfaces.V2.IElsterTaxCaseBase, Lannetra.Components.ElsterInterfaces.V2.IElsterMain
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming

        private Lannetra.Components.ElsterInterfaces.V2.IClientInfo _clientInfo;

        private Lannetra.Components.ElsterInterfaces.V2.IProductInfo _productInfo;

        // index of the current NutzdatenBlock
        private int _nutzdatenBlockIndex = -1;
        
        private TransferHeaderCType transferHeaderField;
        
        private NutzdatenblockCType[] datenTeilField;
        
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Constructors and Destructors

        /// <remarks/>
        public Elster()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Elster"/> class.
        /// </summary>
        /// <param name="clientInfo">
        /// The client info.
        /// </param>
        /// <param name="nutzdatenBlockCount">
        /// The nutzdaten Block Count.
        /// </param>
        /// <param name="datenArtSType">
        /// The datenart s Type.
        /// </param>
        public Elster(Lannetra.Components.ElsterInterfaces.V2.IClientInfo clientInfo, int nutzdatenBlockCount, DatenArtSType datenArtSType)
        {
            this.Init(clientInfo, nutzdatenBlockCount, datenArtSType);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializations
        /// </summary>
        /// <param name="clientInfo">
        /// The client Info.
        /// </param>
        /// <param name="nutzdatenBlockCount">
        /// The nutzdaten Block Count.
        /// </param>
        /// <param name="datenArtSType">
        /// The datenart S Type.
        /// </param>
        /// <exception cref="ArgumentException">
        /// is thrown if clientInfo is null or if clientInfo.ProductInfo is null or if clientInfo.Provider is null
        /// </exception>
        public void Init(Lannetra.Components.ElsterInterfaces.V2.IClientInfo clientInfo, int nutzdatenBlockCount,
                            object datenArtSType)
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
                _productInfo = clientInfo.ProductInfo;
            }

            transferHeaderField = new TransferHeaderCType {
                Verfahren = VerfahrenSType.ElsterAnmeldung,
                DatenArt = (datenArtSType == null ? DatenArtSType.UStVA : (DatenArtSType)datenArtSType),
                Vorgang = VorgangSType.getSig,
                Testmerker = GetTestmerker(),
                TestmerkerSpecified = IsTestmerkerSpecified(),
                DatenLieferant = (clientInfo.Provider.ElsterDataSupplier == null ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString()),
                HerstellerID = (_productInfo == null ? string.Empty : _productInfo.HerstellerId),
                RC = new RCCType()
            };

            DatenTeil = new NutzdatenblockCType[nutzdatenBlockCount];
        }

        private TestmerkerSType GetTestmerker()
        {
            TestmerkerSType result = TestmerkerSType.Item000000000;

            if (this._clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp)
            {
                result = (TestmerkerSType)Lannetra.Components.ElsterObjects.Helper.FromString(typeof(TestmerkerSType), Lannetra.Components.ElsterObjects.Helper.GetTestmerker(Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType.Usta));
            }

            return result;
        }

        private bool IsTestmerkerSpecified()
        {
            var result = false;

            if (this._clientInfo != null && _clientInfo.Provider.TestmerkerSetByApp)
            {
                result = _clientInfo.Provider.TestmerkerSetByApp;
            }

            return result;
        }
        
        /// <summary>
        /// Adds the Nutzdatenblock.
        /// </summary>
        /// <param name="blockMetadata">
        /// The header.
        /// </param>
        /// <param name="dataItemCount">
        /// The Data Item Count.
        /// </param>
        /// <returns>
        /// Returns Nutzdatenblock.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// if NDBCount is out of range an exception is thrown
        /// </exception>
        public Lannetra.Components.ElsterInterfaces.V2.INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount)
        {
            this._nutzdatenBlockIndex = _nutzdatenBlockIndex + 1;

            if (DatenTeil != null) if (this._nutzdatenBlockIndex >= DatenTeil.Length)
            {
                throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", _nutzdatenBlockIndex));
            }

            if (DatenTeil == null)
            {
                DatenTeil = new NutzdatenblockCType[1];
            }

            DatenTeil[this._nutzdatenBlockIndex] = new NutzdatenblockCType
            {
                NutzdatenHeader = new NutzdatenHeaderCType()
                {
                    version = NutzdatenHeaderCTypeVersion.Item10,
                    NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", string.Empty).Substring(0, 20),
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
                    DatenLieferant = _clientInfo.DatenLieferant
                },
                Nutzdaten = new NutzdatenCType
                {
                    Anmeldungssteuern = new usta_AnmeldungssteuernCType()
                }
            };

            return DatenTeil[this._nutzdatenBlockIndex];
        }

        /// <summary>
        /// The serialize sending.
        /// </summary>
        /// <param name="validateDataPartOnly">
        /// The validate data part only.
        /// </param>
        /// <returns>
        /// Returns string.
        /// </returns>
        public string SerializeSending(bool validateDataPartOnly)
        {
            try
            {
                var ser = new Lannetra.Components.ElsterObjects.SerializationService(validateDataPartOnly);
                return ser.Serialize(this, true);
            }
            catch (Exception ex)
            {
                var strb = new StringBuilder(ex.Message);
                if (ex.InnerException != null)
                {
                    strb.AppendLine(ex.InnerException.Message);
                }

                throw new InvalidDataException(strb.ToString(), ex);
            }
        }

        #endregion

        #region Interface methods

        /// <remarks/>
        public int Code
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        var result = DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Item as
                            Lannetra.Components.ElsterInterfaces.V2.IElsterUstaItem;
                        if (result != null) return result.Year;
                    }

                    //// everything else not supported yet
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
                    {
                        var result = DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Item as
                            Lannetra.Components.ElsterInterfaces.V2.IElsterUstaItem;
                        if (result != null) return result.IsCorrection;
                    }

                    //// everything else not supported yet
                }
                catch
                {
                }

                return false;
            }
        }

        /// <remarks/>
        public string SerializeSending()
        {
            return SerializeSending(true);
        }

        /// <remarks/>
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

                    //// everything else not supported yet
                }
                catch
                {
                }

                return string.Empty;
            }
        }

        /// <remarks/>
        public string TaxNr
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        var result = DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Item as
                            Lannetra.Components.ElsterInterfaces.V2.IElsterUstaItem;
                        if (result != null) return result.TaxNr;
                    }

                    //// everything else not supported yet
                }
                catch
                {
                }

                return string.Empty;
            }
        }

        /// <remarks/>
        public Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType TaxType
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        var result = DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Item;
                        if (result.GetType() == typeof(usta_DauerfristverlaengerungCType))
                            return Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType.
                                Dauerfristverlaengerung_Erstattung_Samm;
                        if (result.GetType() == typeof(usta_UmsatzsteuersondervorauszahlungCType))
                            return Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType.
                                Dauerfristverlaengerung_Erstattung_Samm;
                    }

                    //// everything else not supported yet
                }
                catch
                {
                }

                return Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType.Usta;
            }
        }

        /// <remarks/>
        public int Year
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Length > 0)
                    {
                        var result = DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Item as
                            Lannetra.Components.ElsterInterfaces.V2.IElsterUstaItem;
                        if (result != null) return result.Year;
                    }

                    //// everything else not supported yet
                }
                catch
                {
                }

                return 0;
            }
        }

        /// <remarks/>
        public IList<Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenBlock> NutzdatenBlockList
        {
            get
            {
                return System.Linq.Enumerable.ToList<Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenBlock>(DatenTeil);
            }
        }

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeader Lannetra.Components.ElsterInterfaces.V2.IElsterMain.TransferHeader
        {
            get
            {
                return TransferHeader;
            }
        }

        #endregion

        #region Properties

        /// <remarks/>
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

        /// <remarks/>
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

        #endregion
    }
}
