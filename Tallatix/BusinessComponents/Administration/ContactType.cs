namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different of contacts.
    /// </summary>
    public enum ContactType
    {
        /// <summary>
        /// Phone1.
        /// </summary>
        Telefon1 = 0,

        /// <summary>
        /// Phone2.
        /// </summary>
        Telefon2 = 1,

        /// <summary>
        /// Phone3.
        /// </summary>
        Telefon3 = 2,

        /// <summary>
        /// Email1.
        /// </summary>
        Email1 = 3,

        /// <summary>
        /// Email2.
        /// </summary>
        Email2 = 4,

        /// <summary>
        /// Fax.
        /// </summary>
        Fax = 5,

        /// <summary>
        /// Web.
        /// </summary>
        Web = 6
    }
}
