namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different types of banks.
    /// </summary>
    public enum BankType
    {
        /// <summary>
        /// Homebank.
        /// </summary>
        Homebank = 0
    }
}
