// Stand-in for the obfuscator's runtime: the decoder of CommerzbankScraper's hidden strings.
// It decodes nothing; the scraper's type initializer already needs these strings, so its jobs stop here (see README).
using System;

namespace VELSAFEN.Web.Scraper
{
    internal static class StringLookup
    {
        internal static class Lookup
        {
            public static string Decrypt(int id) { throw Hidden(id); }

            public static string GetScraperCaption(int id) { throw Hidden(id); }

            public static string FX9OoP6iki(int id) { throw Hidden(id); }

            private static Exception Hidden(int id)
            {
                return new NotSupportedException("Hidden string " + id + " is not decoded.");
            }
        }
    }
}
