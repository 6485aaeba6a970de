using System;
using System.Collections.Generic;

namespace Lannetra.Common.Torderel.ImExport.Utils
{
    /// <summary>
    /// The Safe conversions as the reader calls them: with the field given as a member of its
    /// field enumeration, which also names the field in error messages.
    /// </summary>
    public static partial class TorderelConverter
    {
        public static int SafeConvertToInt32<T>(List<string> values, T field, int defaultValueIfEmpty = 0)
            where T : struct
        {
            return SafeConvertToInt32<T>(values, Convert.ToInt32(field), defaultValueIfEmpty);
        }

        public static int SafeConvertToInt32<T>(List<string> values, T field, Action<int> ifValueIsNullOrEmptyAction, int defaultValueIfEmpty = 0)
            where T : struct
        {
            return SafeConvertToInt32<T>(values, Convert.ToInt32(field), ifValueIsNullOrEmptyAction, defaultValueIfEmpty);
        }

        public static long SafeConvertToInt64<T>(List<string> values, T field, long defaultValueIfEmpty = 0)
            where T : struct
        {
            return SafeConvertToInt64<T>(values, Convert.ToInt32(field), defaultValueIfEmpty);
        }

        public static double SafeConvertToDouble<T>(List<string> values, T field, double defaultValueIfEmpty = 0)
            where T : struct
        {
            return SafeConvertToDouble<T>(values, Convert.ToInt32(field), defaultValueIfEmpty);
        }

        public static double SafeConvertToDouble<T>(List<string> values, T field, Action<int> ifValueIsNullOrEmptyAction, double defaultValueIfEmpty = 0)
            where T : struct
        {
            return SafeConvertToDouble<T>(values, Convert.ToInt32(field), ifValueIsNullOrEmptyAction, defaultValueIfEmpty);
        }

        public static string SafeConvertToString<T>(List<string> values, T field, string defaultValueIfEmpty = "")
            where T : struct
        {
            return SafeConvertToString<T>(values, Convert.ToInt32(field), defaultValueIfEmpty);
        }
    }
}
