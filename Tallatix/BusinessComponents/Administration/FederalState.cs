namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different types of federal states.
    /// </summary>
    public enum FederalState
    {
        /// <summary>
        /// No type.
        /// </summary>
        None = 0,

        /// <summary>
        /// Baden-Württemberg.
        /// </summary>
        [EnumDescription("Baden-Württemberg")]
        BadenWuerttemberg = 1,

        /// <summary>
        /// Bayern.
        /// </summary>
        [EnumDescription("Bayern")]
        Bayern = 2,

        /// <summary>
        /// Berlin.
        /// </summary>
        [EnumDescription("Berlin")]
        Berlin = 3,

        /// <summary>
        /// Brandenburg.
        /// </summary>
        [EnumDescription("Brandenburg")]
        Brandenburg = 4,

        /// <summary>
        /// Bremen.
        /// </summary>
        [EnumDescription("Bremen")]
        Bremen = 5,

        /// <summary>
        /// Hamburg.
        /// </summary>
        [EnumDescription("Hamburg")]
        Hamburg = 6,

        /// <summary>
        /// Hessen.
        /// </summary>
        [EnumDescription("Hessen")]
        Hessen = 7,

        /// <summary>
        /// Mecklenburg-Vorpommern.
        /// </summary>
        [EnumDescription("Mecklenburg-Vorpommern")]
        MecklenburgVorpommern = 8,

        /// <summary>
        /// Niedersachsen.
        /// </summary>
        [EnumDescription("Niedersachsen")]
        Niedersachsen = 9,

        /// <summary>
        /// Nordrhein-Westfalen.
        /// </summary>
        [EnumDescription("Nordrhein-Westfalen")]
        NordrheinWestfalen = 10,

        /// <summary>
        /// Rheinland-Pfalz.
        /// </summary>
        [EnumDescription("Rheinland-Pfalz")]
        RheinlandPfalz = 11,

        /// <summary>
        /// Saarland.
        /// </summary>
        [EnumDescription("Saarland")]
        Saarland = 12,

        /// <summary>
        /// Sachsen.
        /// </summary>
        [EnumDescription("Sachsen")]
        Sachsen = 13,

        /// <summary>
        /// Sachsen-Anhalt.
        /// </summary>
        [EnumDescription("Sachsen-Anhalt")]
        SachsenAnhalt = 14,

        /// <summary>
        /// Schleswig-Holstein.
        /// </summary>
        [EnumDescription("Schleswig-Holstein")]
        SchleswigHolstein = 15,

        /// <summary>
        /// Thüringen.
        /// </summary>
        [EnumDescription("Thüringen")]
        Thueringen = 16,

        
        #region Pseudo-Zustände

        /// <summary>
        /// Saarland.
        /// </summary>
        [EnumDescription("true", "pseudostate")]
        SaarlandChamber = 17,

        /// <summary>
        /// Berlin.
        /// </summary>
        [EnumDescription("true", "pseudostate")]
        BerlinChamber = 18,

        /// <summary>
        /// Berlin-Ost.
        /// </summary>
        [EnumDescription("true", "pseudostate")]
        [EnumDescription("Berlin-Ost")]
        BerlinEast = 19,

        /// <summary>
        /// Bremerhaven Stadt.
        /// </summary>
        [EnumDescription("true", "pseudostate")]
        BremerhavenCity = 20,

        #endregion
    }
}
