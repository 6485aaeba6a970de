namespace Lannetra.Components.ElsterXmlLibrary.Elstam {
    using Freibetrag = global::Lannetra.Components.ElsterXmlLibrary.Elstam2015.Freibetrag;
    using Hinzurechnungsbetrag = global::Lannetra.Components.ElsterXmlLibrary.Elstam2015.Hinzurechnungsbetrag;
    using VerfahrenshinweisCType = global::Lannetra.Components.ElsterXmlLibrary.Elstam2015.VerfahrenshinweisCType;
    using AenderungslistenArt = global::Lannetra.Loge.Elstam.Simulator.Datenabholung.AenderungslistenArt;
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using NDH_EmpfaengerCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NDH_EmpfaengerCType;
    using NDH_HerstellerCType = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_HerstellerCType;
    using NutzdatenHeaderCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lstb.RCCType;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Linq;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [XmlRootAttribute(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterSchema, IElsterTaxCase
    {
        private TransferHeaderCType transferHeaderField;

        private DatenTeilCType datenTeilField;

        /// <remarks/>
        [XmlElement(Order=0)]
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
        [XmlElement(Order=1)]
        public DatenTeilCType DatenTeil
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

        #region not generated methods

        private IClientInfo _clientInfo;
        private IProductInfo _productInfo;

        /// <summary>
        /// standard ctor
        /// </summary>
        public Elster()
        {
        }

        private int _nutzdatenBlockIndex = -1;

        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount, DatenArtSType datenArtSType)
        {
            Init(clientInfo, nutzdatenBlockCount, datenArtSType);
        }

        public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType)
        {
            if (clientInfo == null)
                throw new ArgumentException("clientInfo");
            if (clientInfo.ProductInfo == null)
                throw new ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
            if (clientInfo.Provider == null)
                throw new ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");

            _clientInfo = clientInfo;
            if (clientInfo.ProductInfo != null)
                _productInfo = clientInfo.ProductInfo;
            _nutzdatenBlockIndex = -1;

            TransferHeader = new TransferHeaderCType()
            {
                Verfahren = VerfahrenSType.ElsterLohn2,
                DatenArt = (datenArtSType == null ? DatenArtSType.DUeAnmelden : (DatenArtSType)datenArtSType),
                Vorgang = VorgangSType.getSig,
                Testmerker = GetTestmerker(),
                TestmerkerSpecified = IsTestmerkerSpecified(),
                DatenLieferant = (clientInfo.Provider.ElsterDataSupplier == null ? String.Empty : clientInfo.Provider.ElsterDataSupplier.ToString()),
                HerstellerID = (_productInfo == null ? String.Empty : _productInfo.HerstellerId),
                RC = new RCCType()
            };
            TransferHeader.Testmerker = GetTestmerker();

            DatenTeil = new DatenTeilCType()
            {
                Nutzdatenblock = new NutzdatenblockCType[nutzdatenBlockCount]
            };

        }


        private TestmerkerSType GetTestmerker()
        {
            TestmerkerSType testmerker = TestmerkerSType.Item000000000;
            if (this._clientInfo != null)
            {
                if (this._clientInfo.Provider.TestmerkerSetByApp == false)
                {
                    // nichts machen, ist ok.
                }
                else
                {
                    testmerker = (TestmerkerSType)Lannetra.Components.ElsterObjects.Helper.FromString(typeof(TestmerkerSType), Lannetra.Components.ElsterObjects.Helper.GetTestmerker(this.TaxType));
                }
            }
            return testmerker;
        }

        private bool IsTestmerkerSpecified()
        {
            bool testmerkerSpecified = false;
            if (this._clientInfo != null)
            {
                if (this._clientInfo.Provider.TestmerkerSetByApp == false)
                {
                    // nichts machen, ist ok.
                }
                else
                {
                    testmerkerSpecified = this._clientInfo.Provider.TestmerkerSetByApp;
                }
            }
            return testmerkerSpecified;
        }

        public INutzdatenBlock AddNutzdatenBlock(object blockMetaData, int nutzdatenItemCount)
        {
            _nutzdatenBlockIndex++;

            if (this.DatenTeil == null)
            {
                this.DatenTeil = new DatenTeilCType();
            }

            if (this.DatenTeil != null && _nutzdatenBlockIndex >= this.DatenTeil.Nutzdatenblock.Length)
            {
                throw new ArgumentOutOfRangeException(String.Format("AddNutzdatenblock nutzdatenBlockIndex={0}", _nutzdatenBlockIndex));
            }

            if (this.DatenTeil.Nutzdatenblock == null)
            {
                this.DatenTeil.Nutzdatenblock = new NutzdatenblockCType[1];
            }

            this.DatenTeil.Nutzdatenblock[_nutzdatenBlockIndex] = new NutzdatenblockCType()
            {
                NutzdatenHeader = new NutzdatenHeaderCType()
                {
                    version = NutzdatenHeaderCTypeVersion.Item10,
                    NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0,20),
                    Empfaenger = new NDH_EmpfaengerCType()
                    {
                        id = EmpfaengerIDSType.L,
                        Value = _clientInfo.Empfaenger
                    },
                    Hersteller = new NDH_HerstellerCType()
                    {
                        ProduktName = _productInfo.AppTitle,
                        ProduktVersion = _productInfo.Version
                    },
                    DatenLieferant = _clientInfo.DatenLieferant
                },
                Nutzdaten = new NutzdatenCType()
                {
                }
            };



            return this.DatenTeil.Nutzdatenblock[_nutzdatenBlockIndex];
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
                var exceptionMessage = new StringBuilder(ex.Message);
                if (ex.InnerException != null)
                    exceptionMessage.AppendLine(ex.InnerException.Message);
                throw new InvalidDataException(exceptionMessage.ToString(), ex);
            }
        }

        #endregion

        #region IElsterObjects implementation

        public int Code
        {
            get { return 0; }
        }

        public bool IsCorrection
        {
            get { return false; }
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
                    if (DatenTeil != null && DatenTeil.Nutzdatenblock != null)
                    {
                        return String.Empty;
                    }
                }
                catch
                {
                    // ignore
                }
                return String.Empty;
            }
        }

        public string TaxNr
        {
            get
            {
                try
                {
                    if (DatenTeil != null && DatenTeil.Nutzdatenblock != null)
                    {
                        var nutzdaten = DatenTeil.Nutzdatenblock[0].Nutzdaten.Item as IElsterTaxCase;
                        if (nutzdaten != null)
                        {
                            return nutzdaten.TaxNr;
                        }
                    }
                }
                catch
                {
                    // ignore
                }
                return String.Empty;
            }
        }

        public ElsterTaxType TaxType
        {
            get 
            {
                try
                {
                    if (TransferHeader != null)
                    {
                        switch (TransferHeader.DatenArt)
                        {
                            case DatenArtSType.DUeAnmelden: return ElsterTaxType.ElstamAnmelden;
                            case DatenArtSType.DUeAbmelden: return ElsterTaxType.ElstamAbmelden;
                            case DatenArtSType.DUeUmmelden: return ElsterTaxType.ElstamUmmelden;
                            default:
                                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "TransferHeader.DatenArt not supported {0}", TransferHeader.DatenArt));
                        }
                    }
                }
                catch(Exception)
                { 
                    // ignore
                } 
                return ElsterTaxType.ElstamAnmelden; }
        }

        public int Year
        {
            get
            {
                try
                {
                    if (DatenTeil != null)
                    {
                        var nutzdaten = DatenTeil.Nutzdatenblock[0].Nutzdaten.Item as IElsterTaxCase;
                        if (nutzdaten != null)
                        {
                            return nutzdaten.Year;
                        }
                    }
                }
                catch
                {
                    // ignore
                }
                return 0;
            }
        }

        #endregion

        #region IElsterSchema implementation

        public IList<IElsterNutzdatenBlock> NutzdatenBlockList
        {
            get { return this.DatenTeil.Nutzdatenblock.ToList<IElsterNutzdatenBlock>(); }
        }

        #endregion


        IElsterTransferHeader IElsterMain.TransferHeader
        {
            get { return TransferHeader; }
        }

    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler")]
    [XmlRootAttribute(Namespace="http://www.elster.de/elo2/datenuebermittler", IsNullable=false)]
    public class Aenderungsliste {
        
        private AenderungslisteArbeitgeber arbeitgeberField;
        
        private string stnrDUeField;
        
        private string transferTicketField;
        
        private string nutzdatenTicketField;
        
        private AenderungslistenArt artField;
        
        private int laufendeNummerField;
        
        private int anzahlTeillistenField;
        
        private string schemaversionField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public AenderungslisteArbeitgeber Arbeitgeber {
            get {
                return this.arbeitgeberField;
            }
            set {
                this.arbeitgeberField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string stnrDUe {
            get {
                return this.stnrDUeField;
            }
            set {
                this.stnrDUeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string transferTicket {
            get {
                return this.transferTicketField;
            }
            set {
                this.transferTicketField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string nutzdatenTicket {
            get {
                return this.nutzdatenTicketField;
            }
            set {
                this.nutzdatenTicketField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public AenderungslistenArt art {
            get {
                return this.artField;
            }
            set {
                this.artField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public int laufendeNummer {
            get {
                return this.laufendeNummerField;
            }
            set {
                this.laufendeNummerField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public int anzahlTeillisten {
            get {
                return this.anzahlTeillistenField;
            }
            set {
                this.anzahlTeillistenField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string schemaversion {
            get {
                return this.schemaversionField;
            }
            set {
                this.schemaversionField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler")]
    public class AenderungslisteArbeitgeber {
        
        private AenderungslisteArbeitgeberArbeitnehmer[] arbeitnehmerField;
        
        private VerfahrenshinweisCType verfahrenshinweisField;
        
        private string stnrAGField;
        
        /// <remarks/>
        [XmlElementAttribute("Arbeitnehmer", Order=0)]
        public AenderungslisteArbeitgeberArbeitnehmer[] Arbeitnehmer {
            get {
                return this.arbeitnehmerField;
            }
            set {
                this.arbeitnehmerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public VerfahrenshinweisCType Verfahrenshinweis {
            get {
                return this.verfahrenshinweisField;
            }
            set {
                this.verfahrenshinweisField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string stnrAG {
            get {
                return this.stnrAGField;
            }
            set {
                this.stnrAGField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler")]
    public class AenderungslisteArbeitgeberArbeitnehmer {
        
        private ELStAM[] eLStAMField;
        
        private VerfahrenshinweisCType[] verfahrenshinweisField;
        
        private string idnrField;
        
        private string beschaeftigungsbeginnField;
        
        private string refDatumAGField;
        
        /// <remarks/>
        [XmlElementAttribute("ELStAM", Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten", Order=0)]
        public ELStAM[] ELStAM {
            get {
                return this.eLStAMField;
            }
            set {
                this.eLStAMField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("Verfahrenshinweis", Order=1)]
        public VerfahrenshinweisCType[] Verfahrenshinweis {
            get {
                return this.verfahrenshinweisField;
            }
            set {
                this.verfahrenshinweisField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string idnr {
            get {
                return this.idnrField;
            }
            set {
                this.idnrField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string beschaeftigungsbeginn {
            get {
                return this.beschaeftigungsbeginnField;
            }
            set {
                this.beschaeftigungsbeginnField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string refDatumAG {
            get {
                return this.refDatumAGField;
            }
            set {
                this.refDatumAGField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten")]
    [XmlRootAttribute(Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten", IsNullable=false)]
    public class ELStAM {
        
        private ELStAMSteuerklasse steuerklasseField;
        
        private ELStAMKinderfreibetrag kinderfreibetragField;
        
        private ELStAMKirchensteuer kirchensteuerField;
        
        private ELStAMKirchensteuerEhegatte kirchensteuerEhegatteField;
        
        private ELStAMFaktor faktorField;
        
        private Freibetrag freibetragField;
        
        private Hinzurechnungsbetrag hinzurechnungsbetragField;
        
        private string gueltigAbField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ELStAMSteuerklasse Steuerklasse {
            get {
                return this.steuerklasseField;
            }
            set {
                this.steuerklasseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public ELStAMKinderfreibetrag Kinderfreibetrag {
            get {
                return this.kinderfreibetragField;
            }
            set {
                this.kinderfreibetragField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public ELStAMKirchensteuer Kirchensteuer {
            get {
                return this.kirchensteuerField;
            }
            set {
                this.kirchensteuerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public ELStAMKirchensteuerEhegatte KirchensteuerEhegatte {
            get {
                return this.kirchensteuerEhegatteField;
            }
            set {
                this.kirchensteuerEhegatteField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public ELStAMFaktor Faktor {
            get {
                return this.faktorField;
            }
            set {
                this.faktorField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public Freibetrag Freibetrag {
            get {
                return this.freibetragField;
            }
            set {
                this.freibetragField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public Hinzurechnungsbetrag Hinzurechnungsbetrag {
            get {
                return this.hinzurechnungsbetragField;
            }
            set {
                this.hinzurechnungsbetragField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string gueltigAb {
            get {
                return this.gueltigAbField;
            }
            set {
                this.gueltigAbField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten")]
    public class ELStAMSteuerklasse {
        
        private string nummerField;
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="integer")]
        public string nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten")]
    public class ELStAMKinderfreibetrag {
        
        private decimal anzahlField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public decimal anzahl {
            get {
                return this.anzahlField;
            }
            set {
                this.anzahlField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten")]
    public class ELStAMKirchensteuer {
        
        private allg_Konfession_ab2008SType konfessionField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public allg_Konfession_ab2008SType konfession {
            get {
                return this.konfessionField;
            }
            set {
                this.konfessionField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten")]
    public class ELStAMKirchensteuerEhegatte {
        
        private allg_Konfession_ab2008SType konfessionField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public allg_Konfession_ab2008SType konfession {
            get {
                return this.konfessionField;
            }
            set {
                this.konfessionField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten")]
    public class ELStAMFaktor {
        
        private int wertField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public int wert {
            get {
                return this.wertField;
            }
            set {
                this.wertField = value;
            }
        }
    }
}
