/*
 * String helpers that find an enum member by its description, replace only the first match
 * ignoring case, and wrap text in quotes or in another string.
 */
using System;
using System.Linq;

namespace EBalanceData.Common
{
    public static class StringExtension
    {
        public static Enum GetEnum<T>(this string value)
        {
            // There is no fallback as in EnumHelper; the result is null when no description
            // matches.
            return Enum.GetValues(typeof (T)).Cast<Enum>().FirstOrDefault(e => e.GetDescription() == value);
        }

        public static string ReplaceFirst(this string text, string oldValue, string newValue)
        {
            if (text == null || oldValue == null)
            {
                return text;
            }
            // For example ReplaceFirst("Abc abc", "ABC", "x") gives "x abc". An empty oldValue is
            // found at position 0, so newValue is put in front of the text.
            int pos = text.IndexOf(oldValue, StringComparison.OrdinalIgnoreCase);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + newValue + text.Substring(pos + oldValue.Length);
        }

        public static string Quoted(this string text)
        {
            return "\"" + text + "\"";
        }

        public static string SurroundWith(this string text, string value)
        {
            return value + text + value;
        }
    }
}
