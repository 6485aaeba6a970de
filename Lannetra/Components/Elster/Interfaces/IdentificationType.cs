namespace Lannetra.Components.Elster.Interfaces
{   
    /// <summary>
    /// Possible types of identification credentials for 
    /// Steuernummer, Steuerliche Identifikationsnummer, BfSt-Nummer, Steuerberater-Steuernummer 
    /// </summary>
    public enum IdentificationType
    {
        /// <summary>
        /// Steuernummer
        /// </summary>
        TaxNumber,

        /// <summary>
        /// Steuerliche Identifikationsnummer
        /// </summary>
        IdentificationNumber,

        /// <summary>
        /// BfSt-Nummer
        /// </summary>
        BzStNumber,
        
        /// <summary>
        /// Steuerberater-Steuernummer
        /// </summary>
        AgentNumber,
        
        /// <summary>
        /// ClientGenerated
        /// </summary>
        ClientGenerated,

        // The names the objects part (063) uses.
        TaxIdent = TaxNumber,
        Identification = IdentificationNumber,
        BUStNummer = BzStNumber,
        EditorNumber = AgentNumber,
        Unknown
    }
}
