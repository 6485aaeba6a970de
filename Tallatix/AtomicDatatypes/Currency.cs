using System;
using System.Xml.Serialization;
namespace Tallatix.AtomicDatatypes
{
    /// <summary>
    /// This class represents a currency and is deserialized from an XML file for use with <see cref="ICurrencyManager"/> and <see cref="Amount"/>.
    /// </summary>
    public class Currency : IComparable<Currency>
    {
        private string _name;
        private string _threeLetterCode;
        private string _symbol;
        private string _countryName;
        private LexCountryCode _lexCode;
        private String _formatString;
        /// <summary>
        /// Name of the currency
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// ISO 4217 currency code
        /// </summary>
        [XmlAttribute]
        public string ThreeLetterCode
        {
            get { return _threeLetterCode; }
            set { _threeLetterCode = value; }
        }
        /// <summary>
        /// The commonly used currency symbol
        /// </summary>
        [XmlAttribute]
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        /// <summary>
        /// The name of the country where the currency is valid
        /// </summary>
        [XmlAttribute]
        public string CountryName
        {
            get { return _countryName; }
            set { _countryName = value; }
        }
        /// <summary>
        /// An internal Tallatix country code for use with some applications
        /// </summary>
        [XmlAttribute]
        public LexCountryCode LexCode
        {
            get { return _lexCode; }
            set { _lexCode = value; }
        }
        /// <summary>
        /// A format string for displaying the currency in the most common way
        /// </summary>
        [XmlAttribute]
        public String FormatString
        {
            get { return _formatString; }
            set { _formatString = value; }
        }
        /// <summary>
        /// required for XML unserialization
        /// </summary>
        private Currency()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Currency"/> class.
        /// </summary>
        /// <param name="name">The currency name.</param>
        /// <param name="threeLetterCode">The three letter code.</param>
        /// <param name="symbol">The symbol.</param>
        /// <param name="countryName">Name of the country.</param>
        /// <param name="lexCode">The lex code.</param>
        /// <param name="format">The format.</param>
        public Currency(string name, string threeLetterCode, string symbol, string countryName, LexCountryCode lexCode, string format)
        {
            _name = name;
            _threeLetterCode = threeLetterCode;
            _symbol = symbol;
            _countryName = countryName;
            _lexCode = lexCode;
            _formatString = format;
        }
        #region IComparable<Currency> Members

        /// <summary>
        /// Currencies are ordered by ThreeLetterCode, then CountryName. A null code or null country
        /// name on this instance makes the comparison throw NullReferenceException.
        /// </summary>
        public int CompareTo(Currency other)
        {
            if (other == null)
            {
                return 1;
            }
            // Currencies sharing a code, for example one currency used in several countries, are
            // distinguished by country name.
            int c = _threeLetterCode.CompareTo(other._threeLetterCode);
            if (c != 0)
            {
                return c;
            }
            return _countryName.CompareTo(other._countryName);
        }

        #endregion
    }
}
