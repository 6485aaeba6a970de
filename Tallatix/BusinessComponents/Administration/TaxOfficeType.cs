namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different types of tax offices.
    /// </summary>
    public enum TaxOfficeType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Lohnsteuer.
        /// </summary>
        WageTax = 1,

        /// <summary>
        /// Umsatzsteuer.
        /// </summary>
        ValueAddedTax = 2,
        /// <summary>Same as ValueAddedTax.</summary>
        VatTaxOffice = ValueAddedTax,
        /// <summary>Same as WageTax.</summary>
        WageTaxOffice = WageTax
    }
}
