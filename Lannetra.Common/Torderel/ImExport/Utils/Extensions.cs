using System.Collections.Generic;

namespace Lannetra.Common.Torderel.ImExport.Utils
{
    /// <summary>
    /// Small helpers of the reader and the CSV writer.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The value at index, or an empty string when the line has fewer fields.
        /// </summary>
        public static string GetSafeValue(this List<string> values, int index)
        {
            return index >= 0 && index < values.Count ? values[index] : string.Empty;
        }

        public static string ReplaceFirst(this string text, string search, string replacement)
        {
            int position = text.IndexOf(search, System.StringComparison.Ordinal);
            return position < 0 ? text : text.Substring(0, position) + replacement + text.Substring(position + search.Length);
        }

        public static string Quoted(this string text)
        {
            return "\"" + text + "\"";
        }
    }
}
