// Stand-in for the obfuscator's runtime: the decoder of ConsoleTraceListener's hidden strings.
// It decodes nothing; a job that needs one of these strings stops here (see README).
using System;

namespace ConsoleTraceLogging
{
    internal static class EncodedStrings
    {
        public static string Get(int id)
        {
            throw new NotSupportedException("Hidden string " + id + " is not decoded.");
        }
    }
}
