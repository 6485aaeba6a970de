/*
 * Splits and builds semicolon-separated lines whose fields may be wrapped in double quotes, with
 * any quote inside written as two quotes. ParseLine and WriteLine each use a private helper to
 * undo or apply this quoting one field at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lannetra.Common.Torderel.ImExport.Utils
{
    public static class CsvParser
    {
        /// <summary>
        /// Reads the line one character at a time. A ';' ends the field only when the field so far
        /// holds an even number of '"', so a;"b;c";d yields a, b;c and d. A null or empty line
        /// returns an empty list, and a trailing ';' adds a final empty field.
        /// </summary>
        public static List<string> ParseLine(string line)
        {
            var values = new List<string>();

            if (string.IsNullOrEmpty(line))
                return values;

            var output = "";
            foreach (char letter in line)
            {
                if (letter == ';')
                {
                    if (output.Where(c => c == '"').ToList().Count % 2 == 0)
                    {
                        values.Add(FormatCsvText(output));
                        output = "";
                    }
                    else
                    {
                        output += letter;
                    }
                }
                else
                {
                    output += letter;
                }
            }
            values.Add(FormatCsvText(output));

            return values.ToList();
        }

        public static string WriteLine(IEnumerable<string> values)
        {
            var output = string.Join(";", values.Select(FormatTextToCsv));
            return output;
        }

        private static string FormatCsvText(string text)
        {
            // Strips one enclosing pair of quotes, then turns each doubled quote into a single
            // one.
            if (text.Length > 1 && text.StartsWith("\"", StringComparison.Ordinal) && text.EndsWith("\"", StringComparison.Ordinal))
            {
                text = text.Substring(1, text.Length - 2);
            }

            text = text.Replace("\"\"", "\"");
            return text;
        }

        private static string FormatTextToCsv(string text)
        {
            // Null becomes an empty string. Quotes are doubled before the test below, so any text
            // that contained a quote is also passed to Quoted.
            text = string.IsNullOrEmpty(text)
                       ? ""
                       : text.Replace("\"", "\"\"");
            if (text.Contains("\"") || text.Contains(";"))
            {
                text = text.Quoted();
            }

            return text;
        }
    }
}
