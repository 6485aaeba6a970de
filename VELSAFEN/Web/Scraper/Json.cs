/*
 * Parses a JSON object once, when constructed, and then gives typed lookup by key. Each
 * constructor passes the text and dialect flags to JsonParser.ParseObject, so malformed input
 * throws during construction. Every getter indexes the stored dictionary and casts the boxed
 * value, so a missing key throws KeyNotFoundException (except in the GetString overload with a
 * default), and a value of another stored type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using JsonParsing;

namespace VELSAFEN.Web.Scraper
{
    public class Json
    {
        private Dictionary<string, object> values;
        private JsonParser parser;

        public Json(string jsonString)
        {
            parser = new JsonParser(jsonString);
            values = parser.ParseObject();
        }

        public Json(string jsonString, bool javaScriptDialect)
        {
            parser = new JsonParser(jsonString, javaScriptDialect);
            values = parser.ParseObject();
        }

        public Json(string jsonString, bool javaScriptDialect, bool noJavaScriptFunctions)
        {
            parser = new JsonParser(jsonString, javaScriptDialect, noJavaScriptFunctions);
            values = parser.ParseObject();
        }

        public object GetObject(string key)
        {
            return values[key];
        }

        public string GetString(string key)
        {
            return (string) values[key];
        }

        public string GetString(string key, string defaultValue)
        {
            if (!values.ContainsKey(key))
            {
                return defaultValue;
            }
            return (string) values[key];
        }

        public bool GetBoolean(string key)
        {
            return (bool) values[key];
        }

        public bool IsNull(string key)
        {
            return values[key] == null;
        }

        /// <summary>
        /// Plain integers are stored as boxed long, so this unboxes to long. A value stored as
        /// decimal or double fails the cast.
        /// </summary>
        public long GetInt(string key)
        {
            return (long) values[key];
        }

        public double GetDouble(string key)
        {
            // Works only for values stored as double, such as exponent forms. "1.5" is stored as
            // decimal, so it needs GetDecimal.
            return (double) values[key];
        }

        public decimal GetDecimal(string key)
        {
            return (decimal) values[key];
        }

        /// <summary>
        /// The value must be a string. It is parsed with the invariant culture.
        /// </summary>
        public DateTime GetDateTime(string key)
        {
            return DateTime.Parse((string) values[key], System.Globalization.CultureInfo.InvariantCulture);
        }

        public DateTimeOffset GetDateTimeOffset(string key)
        {
            return DateTimeOffset.Parse((string) values[key], System.Globalization.CultureInfo.InvariantCulture);
        }

        public List<object> GetArray(string key)
        {
            return (List<object>) values[key];
        }

        /// <summary>
        /// Scans the array for the first object whose subKey value equals queryValue, returning
        /// null if none matches. Every element must be an object and must contain subKey, or the
        /// cast or lookup throws.
        /// </summary>
        public Dictionary<string, object> GetArrayObject(string key, string subKey, string queryValue)
        {
            var obs = (List<object>) values[key];
            foreach (Dictionary<string, object> obj in obs)
            {
                // string.Equals(object) is true only for a string with the same characters, so
                // numeric or boolean fields never match.
                if (queryValue.Equals(obj[subKey]))
                {
                    return obj;
                }
            }
            return null;
        }
    }
}
