/*
 * Turns PascalCase text into lowercase words split by a delimiter: the first letter is lowercased,
 * then a delimiter goes before each run of capitals, which are lowercased as well. "FirstName"
 * with '_' becomes "first_name".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lannetra.LxInformationService.Resources
{
    public static class StringExtensions
    {
        public static string ToDelimitedString(this string @string, char delimiter)
        {
            // Cast is needed because the iterator yields boxed chars through the non-generic
            // IEnumerable.
            return new string(InsertDelimiterBeforeCaps(ToCamelCaseString(@string), delimiter).Cast<char>().ToArray());
        }

        public static string ToCamelCaseString(this string @string)
        {
            if (string.IsNullOrEmpty(@string) || !char.IsUpper(@string[0]))
            {
                return @string;
            }

            // Invariant culture keeps the result independent of the thread's culture.
            var iuppercase = string.Concat(char.ToLower(@string[0], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            if (@string.Length > 1)
            {
                iuppercase += @string.Substring(1);
            }
            return iuppercase;
        }

        private static IEnumerable InsertDelimiterBeforeCaps(IEnumerable input, char delimiter)
        {
            bool lastCharWasUppper = false;

            foreach (char c in input)
            {
                if (char.IsUpper(c))
                {
                    // Only the first capital of a run gets a delimiter: "hTTPServer" yields
                    // "h_ttpserver".
                    if (!lastCharWasUppper)
                    {
                        yield return delimiter;
                        lastCharWasUppper = true;
                    }
                    yield return char.ToLower(c);
                }
                else
                {
                    yield return c;
                    lastCharWasUppper = false;
                }
            }
        }
    }
}
