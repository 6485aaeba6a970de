namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Define constants values for countries.
    /// </summary>
    public class CountryConsts
    {
        // ---- Constants ----
        public const int Germany = 29;

        /// <summary>
        /// Both values are ids that are stored and compared elsewhere, so changing them breaks
        /// existing data.
        /// </summary>
        public const int Austria = 151;
    }
}
