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
        UstE
    }
}
