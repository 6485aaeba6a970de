using System.Collections.Generic;

namespace VELSAFEN.Net
{
    /// <summary>The scrapers' messages and field names by their keys.</summary>
    public static class BACResourceHelpers
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            { "PIN-TAN_ID_NUMMER", "PIN" },
            { "SCRAPER_NOT_PROVIDE_STATEMENT", "Die Bank stellt für dieses Konto keine Umsätze bereit." }
        };

        /// <summary>The text of a key; an unknown key is its own text.</summary>
        public static string GetString(string key)
        {
            string text;
            return strings.TryGetValue(key, out text) ? text : key;
        }
    }
}
