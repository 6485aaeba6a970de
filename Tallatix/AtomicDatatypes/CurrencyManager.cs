using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Tallatix.AtomicDatatypes.Properties;

namespace Tallatix.AtomicDatatypes
{
    /// <summary>
    /// the standard <see cref="ICurrencyManager"/> implementation.
    /// </summary>
    public class CurrencyManager : ICurrencyManager
    {
        private IExchangeRateService _xChangeRateService;
        /// <summary>
        /// The cache is keyed by the (from, to) Pair. Pair has no Equals override, so the default
        /// struct field equality applies, which compares the Currency references.
        /// </summary>
        private Dictionary<Pair<Currency, Currency>, decimal> _xChangeRateCache;
        private List<Currency> _currencies;
        private Currency _referenceCurrency;
        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyManager"/> class.
        /// </summary>
        /// <param name="xChangeRateService">The x change rate service.</param>
        public CurrencyManager(IExchangeRateService xChangeRateService)
        {
            _xChangeRateService = xChangeRateService;
            StreamReader reader = new StreamReader(
                Assembly.GetExecutingAssembly().GetManifestResourceStream("Tallatix.AtomicDatatypes.Currencies.xml"));
            XmlSerializer serializer = new XmlSerializer(typeof(List<Currency>));
            // The embedded currency list is loaded once, here in the constructor. A missing
            // resource fails at this point rather than on first lookup.
            _currencies = (List<Currency>)serializer.Deserialize(reader);

            _xChangeRateCache = new Dictionary<Pair<Currency, Currency>, decimal>();
        }
        /// <summary>
        /// Gets the exchange rate.
        /// </summary>
        /// <param name="from">The currency to convert from.</param>
        /// <param name="to">The currency to convert to.</param>
        /// <returns>
        /// The exchange rate for the pair of (from,to).
        /// </returns>
        public decimal GetExchangeRate(Currency from, Currency to)
        {
            if (from == null || to == null)
            {
                throw new ArgumentNullException(from == null ? "from" : "to");
            }
            if (_xChangeRateService == null)
            {
                throw new ArgumentNullException("_xChangeRateService");
            }

            decimal xChangeRate;
            // A cached rate is returned even if the service's rates have changed since. The cache
            // is cleared only when ReferenceCurrency is set.
            if (_xChangeRateCache.TryGetValue(new Pair<Currency, Currency>(from, to), out xChangeRate))
            {
                return xChangeRate;
            }
            else if (from == _referenceCurrency || to == _referenceCurrency)
            {
                // We use reference currency as a base rather than the basis for a more sophisticated trade
                if (_xChangeRateService != null)
                {
                    xChangeRate = _xChangeRateService.GetExchangeRate(from, to);
                }
                else
                {
                    // Play safe here because there is no other way.
                    xChangeRate = 0m;
                }
            }
            else
            {
                // We break down the trading pair to be as universal as possible.
                xChangeRate = GetExchangeRate(from, _referenceCurrency) * GetExchangeRate(_referenceCurrency, to);
            }
            // Dictionary.Add throws if the key already exists. The recursive calls cache only the
            // two legs, which are distinct keys from (from, to).
            _xChangeRateCache.Add(new Pair<Currency, Currency>(from, to), xChangeRate);
            return xChangeRate;

        }

        /// <summary>
        /// Gets or sets the reference currency. This is normally the base of cross-trading.
        /// </summary>
        /// <value>The reference currency.</value>
        /// <exception cref="ArgumentNullException">Is thrown for null values.</exception>
        public Currency ReferenceCurrency
        {
            get { return _referenceCurrency; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                _referenceCurrency = value;
                if (_xChangeRateCache != null)
                {
                    // Cached cross rates depend on the reference currency, so every cached rate is
                    // dropped when it changes.
                    _xChangeRateCache.Clear();
                }
            }
        }
        /// <summary>
        /// Gets the currency list.
        /// </summary>
        /// <value>The currency list.</value>
        public IList<Currency> CurrencyList
        {
            get { return _currencies; }
        }
        /// <summary>
        /// Gets the <see cref="Currency"/> by name.
        /// </summary>
        /// <param name="currencyName">Name of the currency.</param>
        /// <returns>The requested <see cref="Currency"/> or null.</returns>
        public Currency GetByName(string currencyName)
        {
            // Find returns the first match in file order, or null. Comparisons are ordinal and
            // case-sensitive.
            return _currencies.Find(cr => { return cr.Name == currencyName; });
        }
        /// <summary>
        /// Gets the <see cref="Currency"/> by three letter code.
        /// </summary>
        /// <param name="threeLetterCode">The three letter code.</param>
        /// <returns>
        /// The requested <see cref="Currency"/> or null.
        /// </returns>
        public Currency GetByThreeLetterCode(string threeLetterCode)
        {
            return _currencies.Find(cr => { return cr.ThreeLetterCode == threeLetterCode; });
        }
        /// <summary>
        /// Gets the <see cref="Currency"/> by symbol.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <returns>The requested <see cref="Currency"/> or null.</returns>
        public Currency GetBySymbol(string symbol)
        {
            return _currencies.Find(cr => { return cr.Symbol == symbol; });
        }
        /// <summary>
        /// Gets the <see cref="Currency"/> by country name.
        /// </summary>
        /// <param name="countryName">Name of the country.</param>
        /// <returns>The requested <see cref="Currency"/> or null.</returns>
        public Currency GetByCountryName(string countryName)
        {
            return _currencies.Find(cr => { return cr.CountryName == countryName; });
        }
    }
}
