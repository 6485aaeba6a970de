using System;
using System.Globalization;
using System.Threading;

namespace Tallatix.AtomicDatatypes
{

    /// <summary>
    /// This is the atomic datatype for a monetary amount.
    /// </summary>
    public struct Amount : IConvertible, IFormattable, IComparable<Amount>
    {
        /// <summary>
        /// this is the actual value of the amount
        /// </summary>
        private decimal _value;
        /// <summary>
        /// this is the currency which is valid for the _value
        /// </summary>
        private Currency _currency;
        /// <summary>
        /// Defines the currency manager used for conversion purposes
        /// </summary>
        static private ICurrencyManager _currencyManager;

        /// <summary>
        /// Value property accessor method
        /// </summary>
        public decimal Value
        {
            get { return _value; }
            set
            {
                // No rounding on set, if the user wants to be sloppy, he may be.
                _value = value;
            }
        }
        /// <summary>
        /// Currency property accessor method
        /// </summary>
        public Currency Currency
        {
            get { return _currency; }
            set
            {
                // We only recalculate the value if there is a real change.
                if (value != _currency)
                {
                    // The value is multiplied by the rate from the current currency to the new
                    // one, so a rate of 1.10 turns 100 into 110 in the new currency. No rounding
                    // happens here, so the result can carry more than two decimal places. This
                    // needs CurrencyManager to be set, and the current currency must not be null.
                    _value *= _currencyManager.GetExchangeRate(_currency, value);
                    _currency = value;
                }
            }
        }
        /// <summary>
        /// accessor method for the currency manager
        /// </summary>
        public static ICurrencyManager CurrencyManager
        {
            get { return _currencyManager; }
            set { _currencyManager = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Amount"/> struct.
        /// This constructor rounds its value to two decimal places.
        /// </summary>
        /// <param name="value">The value in <paramref name="currency"/>.</param>
        /// <param name="currency">The currency.</param>
        public Amount(decimal value, Currency currency)
        {
            // We round!
            _value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
            _currency = currency;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Amount"/> struct.
        /// </summary>
        /// <param name="other">The other.</param>
        public Amount(Amount other)
        {
            // The copy keeps the value exactly as it is, with no rounding. This lets Add, Subtract
            // and CompareTo convert a copy without changing the caller's operand.
            _value = other._value;
            _currency = other._currency;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Amount"/> struct. Using the reference currency of the currency manager as a default currency.
        /// </summary>
        /// <param name="value">The value.</param>
        public Amount(decimal value)
        {
            _value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
            // This reads the static CurrencyManager, so it must be set before the implicit decimal
            // or string conversions are used.
            _currency = _currencyManager.ReferenceCurrency;
        }

        /// <summary>
        /// This static method parses an amount from a string.
        /// </summary>
        /// <param name="value">A string containing a number</param>
        /// <returns>An instance of <see cref="Amount"/></returns>
        public static Amount Parse(string value)
        {
            return Parse(value, NumberStyles.Number, null);
        }
        /// <summary>
        /// This static method parses an amount from a string.
        /// </summary>
        /// <param name="value">A string containing a number</param>
        /// <param name="ns">The number style to use for interpreting the string</param>
        /// <returns>An instance of <see cref="Amount"/></returns>
        public static Amount Parse(string value, NumberStyles ns)
        {
            return Parse(value, ns, null);
        }

        /// <summary>
        /// This static method parses an amount from a string.
        /// </summary>
        /// <param name="value">A string containing a number</param>
        /// <param name="fp">The format provider to use for interpreting the string</param>
        /// <returns>An instance of <see cref="Amount"/></returns>
        public static Amount Parse(string value, IFormatProvider fp)
        {
            return Parse(value, NumberStyles.Number, fp);
        }

        /// <summary>
        /// Parses a string to create an instance of <see cref="Amount"/> using the given parameters.
        /// </summary>
        /// <param name="value">The string representation of the <see cref="Amount"/>.</param>
        /// <param name="ns"><see cref="NumberStyles"/> that determine the way
        /// the string is interpreted.</param>
        /// <param name="fp"><see cref="IFormatProvider"/> used to determine 
        /// the internal data of the current culture.</param>
        /// <returns>An instance of <see cref="Amount"/>.</returns>
        public static Amount Parse(string value, NumberStyles ns, IFormatProvider fp)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // Only the current thread culture's currency symbol is removed, not the one from fp or
            // the Amount's currency. A string carrying a different symbol reaches decimal.Parse
            // unchanged. The parsed number is rounded to two places and takes the reference
            // currency.
            return new Amount(decimal.Parse(value.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol, string.Empty), ns, fp));
        }
        /// <summary>
        /// This static method adds up the values of two <see cref="Amount"/>s. 
        /// If neccessary, it converts the currency of <param name="right"/> to that of 
        /// <param name="left"/> to do so.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>An instance of <see cref="Amount"/> with the currency of <param name="left"/></returns>
        public static Amount Add(Amount left, Amount right)
        {
            if (left.Currency != right.Currency)
            {
                // Converting a copy leaves the caller's right operand untouched. The converted
                // value is not rounded until the sum is built.
                right = new Amount(right);
                right.Currency = left.Currency;
            }

            // The result always takes the left operand's currency, so a + b and b + a can differ
            // in currency and in rounding.
            return new Amount(left._value + right._value, left._currency);
        }
        /// <summary>
        /// This static method subtracts the values of two <see cref="Amount"/>s. 
        /// If neccessary, it converts the currency of <param name="right"/> to that of 
        /// <param name="left"/> to do so.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>An instance of <see cref="Amount"/> with the currency of <param name="left"/></returns>
        public static Amount Subtract(Amount left, Amount right)
        {
            if (left.Currency != right.Currency)
            {
                right = new Amount(right);
                right.Currency = left.Currency;
            }

            return new Amount(left._value - right._value, left._currency);
        }
        /// <summary>
        /// This calls the static <see cref="Add"/> method.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>An instance of <see cref="Amount"/> with the currency of <param name="left"/></returns>
        public static Amount operator +(Amount left, Amount right)
        {
            return Add(left, right);
        }
        /// <summary>
        /// Convenience operator that adds an instance of decimal to an Amount.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>An instance of <see cref="Amount"/> with the currency of <param name="left"/></returns>
        public static Amount operator +(Amount left, decimal right)
        {
            return new Amount(left._value + right, left._currency);
        }
        /// <summary>
        /// Convenience operator that adds an instance of double to an Amount.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>An instance of <see cref="Amount"/> with the currency of <param name="left"/></returns>
        public static Amount operator +(Amount left, double right)
        {
            // Casting the double to decimal can throw OverflowException for NaN, infinity or very
            // large values.
            return new Amount(left.Value + (decimal)right, left._currency);
        }
        /// <summary>
        /// Convenience operator that adds an instance of long to an Amount.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>An instance of <see cref="Amount"/> with the currency of <param name="left"/></returns>
        public static Amount operator +(Amount left, long right)
        {
            return new Amount(left.Value + right, left._currency);
        }
        /// <summary>
        /// Convenience operator that adds an instance of int to an Amount.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>An instance of <see cref="Amount"/> with the currency of <param name="left"/></returns>
        public static Amount operator +(Amount left, int right)
        {
            return new Amount(left.Value + right, left._currency);
        }
        /// <summary>
        /// This calls the static <see cref="Subtract"/> method.
        /// </summary>
        /// <param name="left">The left operand</param>
        /// <param name="right">The right operand</param>
        /// <returns>An instance of <see cref="Amount"/> with the currency of <param name="left"/></returns>
        public static Amount operator -(Amount left, Amount right)
        {
            return Subtract(left, right);
        }
        /// <summary>
        /// This enables the Explicit conversion from an <see cref="Amount"/> to <see cref="decimal"/>. 
        /// It will discard all additional information like currency
        /// and format, so use it wisely.
        /// </summary>
        /// <param name="c">The operand</param>
        /// <returns>The value as <see cref="decimal"/></returns>
        public static explicit operator decimal(Amount c)
        {
            return c._value;
        }
        /// <summary>
        /// Enables the Implicit conversion from a <see cref="decimal"/> to <see cref="Amount"/>. 
        /// </summary>
        /// <param name="value">The operand</param>
        /// <returns>An <see cref="Amount"/></returns>
        public static implicit operator Amount(decimal value)
        {
            return new Amount(value);
        }
        /// <summary>
        /// Enables the Implicit conversion from a <see cref="string"/> to <see cref="Amount"/>. 
        /// </summary>
        /// <param name="value">The operand</param>
        /// <returns>An <see cref="Amount"/></returns>
        public static implicit operator Amount(string value)
        {
            // Convert.ToDecimal follows the current culture and does not strip a currency symbol
            // the way Parse does. A null string gives 0 in the reference currency.
            return new Amount(Convert.ToDecimal(value));
        }

        public override bool Equals(Object obj)
        {
            if (object.ReferenceEquals(obj, null) ||
                obj.GetType() != this.GetType())
            {
                return false;
            }

            // Equality goes through CompareTo, which converts currencies. So 100 in one currency
            // can equal 110 in another when the rate is 1.10.
            return (this.CompareTo((Amount)obj) == 0);
        }

        public override int GetHashCode()
        {
            // The hash uses only the value, while Equals converts currencies. Amounts that are
            // equal across currencies can therefore produce different hashes, and hashed
            // collections would treat them as separate keys.
            return _value.GetHashCode();
        }
        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns>
        /// String representation of the instance in the rounded format returned by the instance itself or it's currency.
        /// </returns>
        public override string ToString()
        {
            return ToString(null, null);
        }
        /// <summary>
        /// Returns the formatted string representation of the instance.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>The formatted string representation or the value.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // With no explicit format, the currency's FormatString is used. When the currency is
            // null, decimal's default formatting applies.
            if (format == null && _currency != null)
            {
                format = _currency.FormatString;
            }
            return _value.ToString(format, formatProvider);
        }
        #region IComparable<Amount> Members
        /// <summary>
        /// Compares this instance to another <see cref="Amount"/>.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>1 if this instance is larger than <paramref name="other"/>.</returns>
        public int CompareTo(Amount other)
        {
            // Conversion is skipped when either currency is null, and then raw values are compared
            // even though the currencies differ.
            if (_currency != other._currency && _currency != null && other._currency != null)
            {
                other = new Amount(other);
                // This calls GetExchangeRate, so comparing or == between different currencies can
                // reach the exchange-rate service, and can fail if the manager is not set.
                other.Currency = _currency;
            }

            return _value.CompareTo(other._value);
        }
        #endregion
        #region IConvertible Members
        public TypeCode GetTypeCode()
        {
            return TypeCode.Object;
        }
        public bool ToBoolean(IFormatProvider provider)
        {
            return _value != 0.0m;
        }
        public byte ToByte(IFormatProvider provider)
        {
            // The casts in the integral conversions throw OverflowException when the rounded value
            // falls outside the target range, such as 300 for a byte or a negative value for an
            // unsigned type.
            return (byte)decimal.Round(_value, 0);
        }
        public char ToChar(IFormatProvider provider)
        {
            return (char)decimal.Round(_value, 0);
        }
        public DateTime ToDateTime(IFormatProvider provider)
        {
            throw new InvalidOperationException(Constants.ExceptionMessages.CannotConvertAmountToDateTime);
        }
        public decimal ToDecimal(IFormatProvider provider)
        {
            return _value;
        }
        public double ToDouble(IFormatProvider provider)
        {
            return (double)_value;
        }
        public short ToInt16(IFormatProvider provider)
        {
            return (short)decimal.Round(_value, 0);
        }
        public int ToInt32(IFormatProvider provider)
        {
            return (int)decimal.Round(_value, 0);
        }
        public long ToInt64(IFormatProvider provider)
        {
            return (long)decimal.Round(_value, 0);
        }
        [CLSCompliant(false)]
        public sbyte ToSByte(IFormatProvider provider)
        {
            return (sbyte)decimal.Round(_value, 0);
        }
        public float ToSingle(IFormatProvider provider)
        {
            return (float)_value;
        }
        public string ToString(IFormatProvider provider)
        {
            return ToString(null, provider);
        }
        public Object ToType(Type conversionType, IFormatProvider provider)
        {
            throw new InvalidOperationException(Constants.ExceptionMessages.CannotConvertAmountToDateOtherObject);
        }
        [CLSCompliant(false)]
        public ushort ToUInt16(IFormatProvider provider)
        {
            return (ushort)decimal.Round(_value, 0);
        }
        [CLSCompliant(false)]
        public uint ToUInt32(IFormatProvider provider)
        {
            return (uint)decimal.Round(_value, 0);
        }
        [CLSCompliant(false)]
        public ulong ToUInt64(IFormatProvider provider)
        {
            return (ulong)decimal.Round(_value, 0);
        }
        #endregion
        /// <summary>
        /// Overloads the operator "==".
        /// This operator compares two Amounts with regard to the currency.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// true if equals, false if not.
        /// </returns>
        public static bool operator ==(Amount left, Amount right)
        {
            return (left.CompareTo(right) == 0);
        }
        /// <summary>
        /// Overloads the operator "!=".
        /// This operator compares two Amounts with regard to the currency.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// true if *not* equals, false if equals.
        /// </returns>
        public static bool operator !=(Amount left, Amount right)
        {
            return (left.CompareTo(right) != 0);
        }
    }
}
