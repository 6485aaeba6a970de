// Stand-in for the obfuscator's runtime: the decoder of EasyTradeScraper's hidden strings.
// It decodes nothing; a job that needs one of these strings stops here (see README).
using System;

namespace StringTable
{
    internal static class StringTable
    {
        public static string TpI6LFRCPI(int id)
        {
            throw new NotSupportedException("Hidden string " + id + " is not decoded.");
        }
    }
}
