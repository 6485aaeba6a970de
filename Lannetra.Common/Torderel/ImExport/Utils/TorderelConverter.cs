using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lannetra.Common.Torderel.ImExport.Utils
{
    /// <summary>
    /// Converts between .NET values and the field notation of the format: German decimal comma,
    /// empty fields for standard values, and dates without separators.
    /// </summary>
    public static partial class TorderelConverter
    {
        private static IFormatProvider DECultureInFormatProvider;
        private static NumberFormatInfo NumberFormatProvider { get; set; }

        /// <summary>
        /// Standard integer value for import/export of torderel files.
        /// </summary>
        public const int StandardInt = 0;
        /// <summary>
        /// Standard long value for import/export of torderel files.
        /// </summary>
        public const long StandardLong = 0;
        /// <summary>
        /// Standard double value for import/export of torderel files.
        /// </summary>
        public const double StandardDouble = 0d;
        /// <summary>
        /// Standard date for import/export of torderel files.
        /// </summary>
        public static readonly DateTime StandardDate;

        /// <summary>
        /// Class constructor.
        /// </summary>
        static TorderelConverter()
        {
            // StandardDate equals default(DateTime) and DateTime.MinValue, so an uninitialised
            // DateTime also counts as no date and is written as an empty field.
            StandardDate = new DateTime(1, 1, 1);
            DECultureInFormatProvider = CultureInfo.CreateSpecificCulture("de-DE");
            // Uses a decimal comma and a dot thousands separator in groups of three; other
            // settings keep their invariant defaults, including two decimal digits. E.g. 1234.5
            // gives "1234,50" with "F" and "1.234,50" with "N".
            NumberFormatProvider = new NumberFormatInfo();
            NumberFormatProvider.NumberDecimalSeparator = ",";
            NumberFormatProvider.NumberGroupSeparator = ".";
            NumberFormatProvider.NumberGroupSizes = new[] { 3 };
        }

        #region ConvertToTorderelValue

        /// <summary>
        /// Convert <paramref name="value"/> to TORDEREL format
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="defaultValue">DefaultValue to use if the value is empty.</param>
        public static string ConvertToTorderelValue(string value, string defaultValue = "")
        {
            // Null and empty both yield defaultValue; whitespace passes through unchanged.
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// Convert <paramref name="value"/> to TORDEREL format
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="standardValue">The standard value in TORDEREL.</param>
        /// <param name="defaultValue">DefaultValue to use if the value is empty.</param>
        public static string ConvertToTorderelValue(int value, int standardValue = TorderelConverter.StandardInt, string defaultValue = "")
        {
            // A value equal to standardValue is written as defaultValue, so by default 0 becomes
            // an empty field while 42 becomes "42".
            return value == standardValue ? defaultValue : value.ToString(NumberFormatProvider);
        }

        /// <summary>
        /// Convert <paramref name="value"/> to TORDEREL format
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="standardValue">The standard value in TORDEREL.</param>
        /// <param name="defaultValue">DefaultValue to use if the value is empty.</param>
        public static string ConvertToTorderelValue(long value, long standardValue = TorderelConverter.StandardLong, string defaultValue = "")
        {
            return value == standardValue ? defaultValue : value.ToString(NumberFormatProvider);
        }

        /// <summary>
        /// Convert <paramref name="value"/> to TORDEREL format
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="standardValue">The standard value in TORDEREL.</param>
        /// <param name="format">Format.</param>
        /// <param name="defaultValue">DefaultValue to use if the value is empty.</param>
        public static string ConvertToTorderelValue(double value, double standardValue = TorderelConverter.StandardDouble, string format = "F", string defaultValue = "")
        {
            // Equality is exact, so only a value exactly equal to standardValue is blanked; 0.001
            // with "F" is written as "0,00".
            return value == standardValue ? defaultValue : value.ToString(format, NumberFormatProvider);
        }

        /// <summary>
        /// Convert <paramref name="value"/> to TORDEREL format
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="dateFormat">Date format.</param>
        /// <param name="defaultValue">DefaultValue to use if the value is empty.</param>
        public static string ConvertToTorderelValue(DateTime value, string dateFormat = "yyyyMMdd", string defaultValue = "")
        {
            // Dates equal to StandardDate become defaultValue. Other dates use the de-DE culture,
            // e.g. 15 March 2013 gives "20130315".
            return value.CompareTo(TorderelConverter.StandardDate) != 0 ? value.ToString(dateFormat, DECultureInFormatProvider) : defaultValue;
        }

        #endregion

        #region SafeConvert

        /// <summary>
        /// Convert <paramref name="values"/> to integer with <paramref name="field"/> as index by
        /// trying to use a static cast. If this doesnt work the value of <paramref name="values"/>[<paramref name="field"/>]
        /// will be parsed char by char and check if each char is valid int value. On any error the <paramref name="defaultValueIfEmpty"/> will be returned.
        /// The TEnum must be an enumerator with a name for the field!
        /// </summary>
        /// <param name="values">The source list where the field is located.</param>
        /// <param name="field">Field index to convert.</param>
        /// <param name="defaultValueIfEmpty">Default value to return.</param>
        public static int SafeConvertToInt32(List<string> values, int field, int defaultValueIfEmpty = 0)
        {
            // Unlike the generic overloads this never throws: a null list, an index out of range
            // or unparsable text all return defaultValueIfEmpty. It parses with the current
            // culture rather than NumberFormatProvider.
            int outValue;
            return values != null && field >= 0 && field < values.Count &&
                         Int32.TryParse(values[field], out outValue)
                ? outValue
                : defaultValueIfEmpty;
        }

        /// <summary>
        /// Convert <paramref name="values"/> to integer with <paramref name="field"/> as index by
        /// trying to use a static cast. If this doesnt work the value of <paramref name="values"/>[<paramref name="field"/>]
        /// will be parsed char by char and check if each char is valid int value. On any error the <paramref name="defaultValueIfEmpty"/> will be returned.
        /// The TEnum must be an enumerator with a name for the field!
        /// </summary>
        /// <param name="values">The source list where the field is located.</param>
        /// <param name="field">Field index to convert.</param>
        /// <param name="defaultValueIfEmpty">Default value to return.</param>
        public static int SafeConvertToInt32<T>(List<string> values, int field, int defaultValueIfEmpty = 0)
            where T : struct
        {
            bool isValueNullOrEmpty;
            // T only supplies the field name for error messages and must be an enum. Integer
            // parsing does not accept the thousands separator, so "1.234" throws a wrapped
            // exception naming the field, while an overflow returns 0.
            int convertedValue = SafeConvert<T, int>(valueToConvert => Convert.ToInt32(valueToConvert, NumberFormatProvider), 
                values, field, defaultValueIfEmpty, out isValueNullOrEmpty);
            return convertedValue;
        }

        /// <summary>
        /// Convert <paramref name="values"/> to integer with <paramref name="field"/> as index by
        /// trying to use a static cast. If this doesnt work the value of <paramref name="values"/>[<paramref name="field"/>]
        /// will be parsed char by char and check if each char is valid int value. On any error the <paramref name="defaultValueIfEmpty"/> will be returned.
        /// The TEnum must be an enumerator with a name for the field!
        /// </summary>
        /// <param name="values">The source list where the field is located.</param>
        /// <param name="field">Field index to convert.</param>
        /// <param name="ifValueIsNullOrEmptyAction">Action to execute if the value in the source list is nul or empty.</param>
        /// <param name="defaultValueIfEmpty">Default value to return.</param>
        public static int SafeConvertToInt32<T>(List<string> values, int field, Action<int> ifValueIsNullOrEmptyAction, int defaultValueIfEmpty = 0)
            where T : struct
        {
            // The callback is checked before any conversion, so a null callback throws even when
            // the field holds a value.
            if (ifValueIsNullOrEmptyAction == null)
                throw new ArgumentNullException("ifValueIsNullOrEmptyAction");

            bool isValueNullOrEmpty;
            int convertedValue = SafeConvert<T, int>(valueToConvert => Convert.ToInt32(valueToConvert, NumberFormatProvider), 
                values, field, defaultValueIfEmpty, out isValueNullOrEmpty);
            // The callback receives the field index and runs only for a missing or blank field,
            // not for overflow or bad format.
            if (isValueNullOrEmpty)
            {
                ifValueIsNullOrEmptyAction.Invoke(field);
            }
            return convertedValue;
        }

        /// <summary>
        /// Convert <paramref name="values"/> to long with <paramref name="field"/> as index by
        /// trying to use a static cast. If this doesnt work the value of <paramref name="values"/>[<paramref name="field"/>]
        /// will be parsed char by char and check if each char is valid int value. On any error the <paramref name="defaultValueIfEmpty"/> will be returned.
        /// The TEnum must be an enumerator with a name for the field!
        /// </summary>
        /// <param name="values">The source list where the field is located.</param>
        /// <param name="field">Field index to convert.</param>
        /// <param name="defaultValueIfEmpty">Default value to return.</param>
        public static long SafeConvertToInt64<T>(List<string> values, int field, long defaultValueIfEmpty = 0)
            where T : struct
        {
            bool isValueNullOrEmpty;
            long convertedValue = SafeConvert<T, long>(valueToConvert => Convert.ToInt64(valueToConvert, NumberFormatProvider), 
                values, field, defaultValueIfEmpty, out isValueNullOrEmpty);
            return convertedValue;
        }


        /// <summary>
        /// Convert <paramref name="values"/> to double with <paramref name="field"/> as index by
        /// trying to use a static cast. If this doesnt work the value of <paramref name="values"/>[<paramref name="field"/>]
        /// will be parsed char by char and check if each char is valid int value. On any error the <paramref name="defaultValueIfEmpty"/> will be returned.
        /// The TEnum must be an enumerator with a name for the field!
        /// </summary>
        /// <param name="values">The source list where the field is located.</param>
        /// <param name="field">Field index to convert.</param>
        /// <param name="defaultValueIfEmpty">Default value to return.</param>
        public static double SafeConvertToDouble<T>(List<string> values, int field, double defaultValueIfEmpty = 0)
            where T : struct
        {
            bool isValueNullOrEmpty;
            double convertedValue = SafeConvert<T, double>(valueToConvert => Convert.ToDouble(valueToConvert, NumberFormatProvider), 
                values, field, defaultValueIfEmpty, out isValueNullOrEmpty);
            return convertedValue;
        }

        /// <summary>
        /// Convert <paramref name="values"/> to double with <paramref name="field"/> as index by
        /// trying to use a static cast. If this doesnt work the value of <paramref name="values"/>[<paramref name="field"/>]
        /// will be parsed char by char and check if each char is valid int value. On any error the <paramref name="defaultValueIfEmpty"/> will be returned.
        /// The TEnum must be an enumerator with a name for the field!
        /// </summary>
        /// <param name="values">The source list where the field is located.</param>
        /// <param name="field">Field index to convert.</param>
        /// <param name="ifValueIsNullOrEmptyAction">Action to execute if the value in the source list is nul or empty.</param>
        /// <param name="defaultValueIfEmpty">Default value to return.</param>
        public static double SafeConvertToDouble<T>(List<string> values, int field, Action<int> ifValueIsNullOrEmptyAction, double defaultValueIfEmpty = 0)
            where T : struct
        {
            if (ifValueIsNullOrEmptyAction == null)
                throw new ArgumentNullException("ifValueIsNullOrEmptyAction");

            bool isValueNullOrEmpty;
            double convertedValue = SafeConvert<T, double>(valueToConvert => Convert.ToDouble(valueToConvert, NumberFormatProvider), 
                values, field, defaultValueIfEmpty, out isValueNullOrEmpty);
            if (isValueNullOrEmpty)
            {
                ifValueIsNullOrEmptyAction.Invoke(field);
            }
            return convertedValue;
        }

        /// <summary>
        /// Convert <paramref name="values"/> to string with <paramref name="field"/> as index by
        /// trying to use a static cast. On any error the <paramref name="defaultValueIfEmpty"/> will be returned.
        /// The TEnum must be an enumerator with a name for the field!
        /// </summary>
        /// <param name="values">The source list where the field is located.</param>
        /// <param name="field">Field index to convert.</param>
        /// <param name="defaultValueIfEmpty">Default value to return.</param>
        public static string SafeConvertToString<T>(List<string> values, int field, string defaultValueIfEmpty = "")
            where T : struct
        {
            bool isValueNullOrEmpty;
            // Blank or whitespace-only text returns defaultValueIfEmpty; other text is returned as
            // is, including surrounding spaces.
            var convertedValue = SafeConvert<T, string>(valueToConvert => valueToConvert.ToString(), 
                values, field, defaultValueIfEmpty, out isValueNullOrEmpty);
            return convertedValue;
        }

        #endregion

        #region StringToDate

        /// <summary>
        /// Convert date as a <paramref name="stringDate"/> as DateTime value.
        /// The value is required if <param name="fieldName"/> is not empty or <param name="mandatoryField"/>
        /// is equal to true, if any error occured a exception will be throwned. 
        /// </summary>
        /// <param name="stringDate">Value to convert to a DateTime.</param>
        /// <param name="formatDate">Date format.</param>
        /// <param name="fieldName">Field name.</param>
        /// <param name="mandatoryField">If the field is mandatory.</param>
        public static DateTime StringToDate(string stringDate, string formatDate, string fieldName, bool mandatoryField = false)
        {
            return StringToDate(stringDate, new string[] { formatDate }, fieldName, mandatoryField);
        }

        /// <summary>
        /// Convert date as a <paramref name="stringDate"/> as DateTime value.
        /// The value is required if <param name="mandatoryField"/> is equal to true, if any error occured a exception will be throwned. 
        /// </summary>
        /// <param name="stringDate">Value to convert to a DateTime.</param>
        /// <param name="formatDate">Date format.</param>
        /// <param name="fieldName">Field name.</param>
        /// <param name="mandatoryField">If the field is mandatory.</param>
        public static DateTime StringToDate(string stringDate, string[] formatDate, string fieldName, bool mandatoryField = false)
        {
            DateTime output = TorderelConverter.StandardDate;
            // Empty input yields StandardDate unless mandatoryField is set. A mandatory empty
            // value fails parsing and throws a FormatException naming the field, while a mandatory
            // null makes ParseExact throw ArgumentNullException, which is not wrapped.
            if (!string.IsNullOrEmpty(stringDate) || mandatoryField)
            {
                try
                {
                    // The text must match one of the formats exactly, e.g. "15032013" with
                    // "ddMMyyyy"; extra spaces or separators fail.
                    output = DateTime.ParseExact(stringDate, formatDate, new CultureInfo("de-DE"), DateTimeStyles.None);
                }
                catch (FormatException ex)
                {
                    var exceptionMessage = string.Format(CultureInfo.CurrentCulture, "The value '{0}' is not in a recognizable/valid date format. Field: {1}", stringDate, fieldName);
                    throw new FormatException(exceptionMessage, ex);
                }
            }
            return output;
        }

        /// <summary>
        /// Convert date as a <paramref name="stringDate"/> as DateTime value.
        /// Return null on error.
        /// </summary>
        /// <param name="stringDate">Value to convert to a DateTime.</param>
        /// <param name="formatDate">Date format.</param>
        public static DateTime? StringToDateNullable(string stringDate, string formatDate)
        {
            return StringToDateNullable(stringDate, new string[] { formatDate });
        }

        /// <summary>
        /// Convert date as a <paramref name="stringDate"/> as DateTime value.
        /// Return null on error.
        /// </summary>
        /// <param name="stringDate">Value to convert to a DateTime.</param>
        /// <param name="formatDate">Date format.</param>
        public static DateTime? StringToDateNullable(string stringDate, string[] formatDate)
        {
            DateTime output;
            // Any failure, including null input, returns null instead of throwing.
            if (DateTime.TryParseExact(stringDate, formatDate, new CultureInfo("de-DE"), DateTimeStyles.None, out output))
            {
                return output;
            }
            return null;
        }

        /// <summary>
        /// Convert date as a ddMM (string value format) to a DateTime value.
        /// </summary>
        /// <param name="stringDate">Value to convert to a DateTime.</param>
        /// <param name="bookingDateFrom">The from (begin) date time.</param>
        /// <param name="bookingDateTo">The to (end) date time.</param>
        public static DateTime StringToBookingDate(string stringDate, DateTime bookingDateFrom, DateTime bookingDateTo)
        {
            // A three-character day-month has lost its leading zero, e.g. "503" becomes "0503", 5
            // March; only one zero is added.
            if (!string.IsNullOrEmpty(stringDate) && stringDate.Length < 4)
            {
                stringDate = "0" + stringDate;
            }

            // The start year is tried first and the end year second, so a date like 29 February
            // can still parse when only the end year is a leap year.
            DateTime? output = StringToDateNullable(stringDate + bookingDateFrom.Year, "ddMMyyyy");
            if (output == null)
            {
                output = StringToDateNullable(stringDate + bookingDateTo.Year, "ddMMyyyy");
                if (output == null)
                {
                    throw new ArgumentOutOfRangeException("_belegdatum", stringDate, "Belegdatum field is not present or invalid. Import file is invalid, import will be canceled!");
                }
            }

            // Within a single year the date must lie inside the period, with both ends included.
            if (bookingDateFrom.Year == bookingDateTo.Year)
            {
                if (output.Value.CompareTo(bookingDateFrom) >= 0 && output.Value.CompareTo(bookingDateTo) <= 0)
                {
                    return output.Value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("_belegdatum", stringDate, "Belegdatum field is not present or invalid. Import file is invalid, import will be canceled!");
                }
            }
            else
            {
                // For a period across a year boundary, a date before the start is moved into the
                // next year. E.g. for 1 Oct 2012 to 30 Sep 2013, "1503" first gives 15 Mar 2012,
                // which moves to 15 Mar 2013 and is accepted; "1511" gives 15 Nov 2012 and is
                // kept.
                if (output.Value.CompareTo(bookingDateFrom) < 0)
                {
                    output = output.Value.AddYears(1);
                    if (output.Value.CompareTo(bookingDateTo) <= 0)
                    {
                        return output.Value;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("_belegdatum", stringDate, "Belegdatum field is not present or invalid. Import file is invalid, import will be canceled!");
                    }
                }
                else
                {
                    // Dates on or after the start are returned without checking them against the
                    // end of the period.
                    return output.Value;
                }
            }
        }

        /// <summary>
        /// Convert date as a string with ddMM format, to a DateTime value.
        /// The result date is also verified using the <paramref name="paymentDateAsText"/>.
        /// </summary>
        /// <param name="bookingDateAsText">Booking date as text.</param>
        /// <param name="bookingDateFrom">The from (begin) date time.</param>
        /// <param name="bookingDateTo">The to (end) date time.</param>
        /// <param name="paymentDateAsText">Payment date as text.</param>
        public static DateTime StringToBookingDate(string bookingDateAsText, DateTime bookingDateFrom, DateTime bookingDateTo, string paymentDateAsText)
        {
            const string fieldName = "_belegdatum";
            // Without a payment date, the overload above decides alone.
            if (string.IsNullOrEmpty(paymentDateAsText))
            {
                return StringToBookingDate(bookingDateAsText, bookingDateFrom, bookingDateTo);
            }
            else
            {
                // Both dates go through StringToDate, so unreadable text throws FormatException
                // rather than ArgumentOutOfRangeException. A three-character day-month is not
                // padded here.
                DateTime paymentDate = StringToDate(paymentDateAsText, "ddMMyyyy", "_belegdatum", mandatoryField: false);
                DateTime bookingDate = StringToDate(bookingDateAsText + bookingDateFrom.Year, "ddMMyyyy", fieldName, mandatoryField: false);
                if (!IsDateInInterval(bookingDate, bookingDateFrom, bookingDateTo))
                {
                    bookingDate = StringToDate(bookingDateAsText + bookingDateTo.Year, "ddMMyyyy", fieldName, mandatoryField: false);
                }

                // The booking date is accepted when either it or the payment date lies in the
                // period, so the result can fall outside it. E.g. for 1 Jan to 30 Jun 2013,
                // booking "1512" with payment "05012013" returns 15 Dec 2013.
                if (!IsDateInInterval(bookingDate, bookingDateFrom, bookingDateTo) && !IsDateInInterval(paymentDate, bookingDateFrom, bookingDateTo))
                {
                    throw new ArgumentOutOfRangeException(fieldName, bookingDateAsText, "Belegdatum field is not present or invalid. Import file is invalid, import will be canceled!");
                }

                return bookingDate;
            }
        }

        /// <summary>
        /// Verifies if the <paramref name="date"/> is in range (from <paramref name="beginDateTime"/> to <paramref name="endDateTime"/> also included).
        /// </summary>
        /// <param name="date">The date to check.</param>
        /// <param name="beginDateTime">Begin date time.</param>
        /// <param name="endDateTime">End date time.</param>
        public static bool IsDateInInterval(DateTime date, DateTime beginDateTime, DateTime endDateTime)
        {
            // Both ends are included and the time of day counts, so with an end of 30 Sep 00:00, a
            // date at 30 Sep 10:00 is outside.
            return DateTime.Compare(beginDateTime, date) <= 0 && DateTime.Compare(date, endDateTime) <= 0;
        }

        /// <summary>
        /// Convert date as a <paramref name="stringDate"/>, with format ddMM, to a DateTime value.
        /// The value is required if <param name="fieldName"/> is not empty or <param name="mandatoryField"/>
        /// is equal to true, if any error occured a exception will be throwned. 
        /// </summary>
        /// <param name="stringDate">Value to convert to a DateTime.</param>
        /// <param name="fieldName">Field name.</param>
        /// <param name="bookingDateFrom">The from (begin) date time.</param>
        /// <param name="bookingDateTo">The to (end) date time.</param>
        /// <param name="mandatoryField">If the field is mandatory.</param>
        public static DateTime StringDDMMToDate(string stringDate, string fieldName, DateTime bookingDateFrom, DateTime bookingDateTo, bool mandatoryField = false)
        {
            // With mandatoryField set, stringDate must not be null, since its Length is read next.
            if (string.IsNullOrEmpty(stringDate) && !mandatoryField)
            {
                return TorderelConverter.StandardDate;
            }

            if (stringDate.Length == 3)
            {
                stringDate = "0" + stringDate;
            }

            DateTime? output = StringToDateNullable(stringDate + bookingDateFrom.Year, "ddMMyyyy");
            if (output == null)
            {
                output = StringToDateNullable(stringDate + bookingDateTo.Year, "ddMMyyyy");
                // An unparsable value returns StandardDate unless the field is mandatory.
                if (output == null && mandatoryField)
                {
                    throw new ArgumentOutOfRangeException(fieldName, stringDate, "Date field is not present or invalid. Import file is invalid, import will be canceled!");
                }
                else
                {
                    return output ?? TorderelConverter.StandardDate;
                }
            }
            else if (bookingDateFrom.Year == bookingDateTo.Year)
            {
                // Unlike StringToBookingDate, a single-year period does not require the date to
                // lie inside it.
                return output.Value;
            }
            else
            {
                // This uses the same year shift as StringToBookingDate: a date before the start
                // moves one year on and must then not pass the end.
                if (output.Value.CompareTo(bookingDateFrom) < 0)
                {
                    output = output.Value.AddYears(1);
                    if (output.Value.CompareTo(bookingDateTo) <= 0)
                    {
                        return output.Value;
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("stringDate", stringDate, "Date field is not present or invalid. Import file is invalid, import will be canceled!");
                    }
                }
                else
                {
                    return output.Value;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Convert <paramref name="values"/> to <paramref name="convertAction"/> as a result type with <paramref name="field"/> as index by
        /// trying to use a static cast. If this doesnt work the value of <paramref name="values"/>[<paramref name="field"/>]
        /// will be parsed char by char and check if each char is valid int value. On any error the <paramref name="defaultValueIfEmpty"/> will be returned.
        /// The TEnum must be an enumerator with a name for the field!
        /// </summary>
        /// <param name="convertAction">Action to execute for convertion.</param>
        /// <param name="values">The source list where the field is located.</param>
        /// <param name="field">Field index to convert.</param>
        /// <param name="defaultValueIfEmpty">Default value to return.</param>
        /// <param name="isValueNullOrEmpty">True if the value in the list is null or empty.</param>
        private static TReturn SafeConvert<T, TReturn>(Func<object, TReturn> convertAction,
            List<string> values, int field, TReturn defaultValueIfEmpty, out bool isValueNullOrEmpty)
            where T : struct
        {
            // values must not be null and T must be an enum. The member whose value equals field
            // names the field in error messages, and Enum.GetName gives null when there is none.
            if (values == null)
                throw new ArgumentNullException("values");

            if (!typeof(T).IsEnum)
                throw new ArgumentException("T is not of type enum");

            string dataEntryInErrorMessage = Enum.GetName(typeof(T), field);
            TReturn outValue = default(TReturn);
            try
            {
                // A field past the end of the list or holding only whitespace counts as empty. A
                // negative index is not caught here and throws from the list indexer.
                if (field >= values.Count || string.IsNullOrWhiteSpace(values[field]))
                {
                    isValueNullOrEmpty = true;
                    return defaultValueIfEmpty;
                }
                else
                {
                    string parsedValue = values[field];
                    outValue = convertAction(parsedValue);
                }
            }
            catch (OverflowException) { }
            catch (FormatException exception)
            {
                // A bad format is rethrown as a plain Exception carrying the field name and the
                // raw text, with the original as the inner exception.
                var exceptionMessage = string.Format(DECultureInFormatProvider, "The {0} value '{1}' is not in a recognizable/valid format.",
                    dataEntryInErrorMessage, values[field]);
                throw new Exception(exceptionMessage, exception);
            }
            // An overflow also ends up here with outValue still default(TReturn), so "99999999999"
            // in an Int32 field returns 0, not defaultValueIfEmpty, and the empty flag stays
            // false.
            isValueNullOrEmpty = false;
            return outValue;
        }

        #endregion
    }
}
