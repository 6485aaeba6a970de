/*
 * Maps a function code to a new IFunction, comparing case-insensitively under the current culture,
 * and returns null for any unknown code.
 */
using System;

namespace Lannetra.Components.SysInfo.Managed
{
    internal static class FunctionFactory
    {
        public static IFunction GetFunction(string functionCode)
        {
            if (functionCode.Equals(DatabaseLatencyFunction.FunctionCode, StringComparison.CurrentCultureIgnoreCase))
            {
                return new DatabaseLatencyFunction();
            }

            return null;
        }
    }
}
