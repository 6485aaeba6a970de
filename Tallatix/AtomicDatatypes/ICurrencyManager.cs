using System;
using System.Collections.Generic;

namespace Tallatix.AtomicDatatypes
{
    /// <summary>
    /// This interface describes an object that can give <see cref="Currency"/> and exchange rates.
    /// </summary>
    public interface ICurrencyManager
    {
        /// <summary>
        /// Gets the exchange rate.
        /// </summary>
        /// <param name="from">The currency to convert from.</param>
        /// <param name="to">The currency to convert to.</param>
        /// <returns>The exchange rate for the pair of (from,to).</returns>
        decimal GetExchangeRate(Currency from, Currency to);
        /// <summary>
        /// Gets or sets the reference currency. This is normally the base of cross-trading.
        /// </summary>
        /// <value>The reference currency.</value>
        /// <exception cref="ArgumentNullException">Is thrown for null values.</exception>
        Currency ReferenceCurrency { get; set; }
        /// <summary>
        /// Gets the currency list.
        /// </summary>
        /// <value>The currency list.</value>
        IList<Currency> CurrencyList { get; }
        /// <summary>
        /// Gets the <see cref="Currency"/> by name.
        /// </summary>
        /// <param name="currencyName">Name of the currency.</param>
        /// <returns>The requested <see cref="Currency"/> or null.</returns>
        Currency GetByName(string currencyName);
        /// <summary>
        /// Gets the <see cref="Currency"/> by three letter code.
        /// </summary>
        /// <param name="threeLetterCode">The three letter code.</param>
        /// <returns>The requested <see cref="Currency"/> or null.</returns>
        Currency GetByThreeLetterCode(string threeLetterCode);
        /// <summary>
        /// Gets the <see cref="Currency"/> by symbol.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <returns>The requested <see cref="Currency"/> or null.</returns>
        Currency GetBySymbol(string symbol);
        /// <summary>
        /// Gets the <see cref="Currency"/> by country name.
        /// </summary>
        /// <param name="countryName">Name of the country.</param>
        /// <returns>The requested <see cref="Currency"/> or null.</returns>
        Currency GetByCountryName(string countryName);
    }
}
