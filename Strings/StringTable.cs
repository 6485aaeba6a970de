// Stand-in for the obfuscator's runtime: the decoder of the DorbeZo scrapers' hidden strings.
// It decodes nothing; a job that needs one of these strings stops here (see README).
using System;

namespace Strings
{
    internal static class StringTable
    {
        public static string Get(int id)
        {
            throw new NotSupportedException("Hidden string " + id + " is not decoded.");
        }

        public static string jSKrYvu2Nl(int id)
        {
            throw new NotSupportedException("Hidden string " + id + " is not decoded.");
        }
    }
}
