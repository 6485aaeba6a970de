namespace Tallatix.AtomicDatatypes
{
    /// <summary>
    /// This interface describes an object that can only give external exchange rates for a given currency pair.
    /// </summary>
    public interface IExchangeRateService
    {
        /// <summary>
        /// Gets the exchange rate.
        /// </summary>
        /// <param name="from">The currency to convert from.</param>
        /// <param name="to">The currency to convert to.</param>
        /// <returns>The exchange rate for the pair of (from,to).</returns>
        decimal GetExchangeRate(Currency from, Currency to);
    }
}
