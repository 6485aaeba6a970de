using Bridge;

namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// All the possible taxcase types of ELSTER
    /// </summary>
    public enum TaxCaseType
    {
        /// <summary>
        /// default
        /// </summary>
        [BridgeAs("Default")]
        Default = 0,

        /// <summary>
        /// UStVa, must be Uppercase
        /// </summary>
        [BridgeAs("UStVA")]
        UstVa,

        /// <summary>
        /// LStA, must be Uppercase
        /// </summary>
        [BridgeAs("LStA")]
        LstA ,
        
        /// <summary>
        /// LStB, must be Uppercase
        /// </summary>
        [BridgeAs("LStB")]
        LstB,
        
        /// <summary>
        /// UStDV, must be Uppercase
        /// </summary>
        [BridgeAs("UStDV")]
        UstDv,
       
        /// <summary>
        /// EStE, must be Uppercase
        /// </summary>
        [BridgeAs("EStE")]
        EstE, 
        
        /// <summary>
        /// Zm = ZusammenfassendeMeldung
        /// </summary>
        [BridgeAs("Zm")]
        ZusMeld,
        
        /// <summary>
        /// Ebilanz
        /// </summary>
        [BridgeAs("Ebilanz")]
        Ebilanz ,
        
        /// <summary>
        /// EÜR
        /// </summary>
        [BridgeAs("EueR")]
        EueR,
        
        /// <summary>
        /// ElstamAn
        /// </summary>
        [BridgeAs("ElstamAn")]
        ElstamAn,
        
        /// <summary>
        /// ElstamAb
        /// </summary>
        [BridgeAs("ElstamAb")]
        ElstamAb,
        
        /// <summary>
        /// ElstamUm
        /// </summary>
        [BridgeAs("ElstamUm")]
        ElstamUm,
        
        /// <summary>
        /// ElstamAenListAbh
        /// </summary>
        [BridgeAs("ElstamAenListAbh")]
        ElstamAenListAbh,
        
        /// <summary>
        /// UstE
        /// </summary>
        [BridgeAs("UstE")]
        UstE,

        // The names the objects part (063) uses for the same tax case types.
        [BridgeAs("Default")]
        Unknown = Default,
        [BridgeAs("UStVA")]
        UmsatzsteuerAnmeldung = UstVa,
        [BridgeAs("LStA")]
        LohnsteuerAnmeldung = LstA,
        [BridgeAs("LStB")]
        LohnsteuerBescheinigung = LstB,
        [BridgeAs("UStDV")]
        UmsatzsteuerSondervorauszahlung = UstDv,
        [BridgeAs("EStE")]
        Einkommensteuererklaerung = EstE,
        [BridgeAs("Zm")]
        ZusammenfassendeMeldung = ZusMeld,
        [BridgeAs("Ebilanz")]
        Gewinnermittlung = Ebilanz,
        [BridgeAs("EueR")]
        Einnahmeuberschussrechnung = EueR,
        [BridgeAs("ElstamAn")]
        ElStAMAnmeldung = ElstamAn,
        [BridgeAs("ElstamAb")]
        ElStAMAbmeldung = ElstamAb,
        [BridgeAs("ElstamUm")]
        ElStAMUmmeldung = ElstamUm,
        [BridgeAs("ElstamAenListAbh")]
        ElStAMAenderungslisteAbhAngaben = ElstamAenListAbh,
        [BridgeAs("UstE")]
        Umsatzsteuererklaerung = UstE
    }
}
