// Stand-in for the obfuscator's runtime: the decoder of the scrapers' hidden strings (RalbeRix 014, cyleTor 138).
// It decodes nothing; a job that needs one of these strings stops here (see README).
using System;

namespace StringResources
{
    internal static class StringPool
    {
        public static string uXW14mXGd0(int id)
        {
            throw new NotSupportedException("Hidden string " + id + " is not decoded.");
        }

        public static string Get(int id)
        {
            throw new NotSupportedException("Hidden string " + id + " is not decoded.");
        }
    }
}
