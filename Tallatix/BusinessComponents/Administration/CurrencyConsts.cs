namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Class defining constants for currencies.
    /// </summary>
    public class CurrencyConsts
    {
        /// <summary>
        /// Euro.
        /// </summary>
        public const int Euro = 978;

        /// <summary>
        /// DM.
        /// </summary>
        public const int DM = 280;
    }
}
