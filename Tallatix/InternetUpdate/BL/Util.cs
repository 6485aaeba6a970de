using System.Collections;
using System.Linq;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Text forms of values for the log.
    /// </summary>
    public static class Util
    {
        public static string Print(object value)
        {
            return value == null ? "<null>" : value.ToString();
        }

        public static string PrintR(object value)
        {
            return Print(value);
        }

        public static string PrintAll(IEnumerable values)
        {
            return values == null ? "<null>" : "[" + string.Join(", ", values.Cast<object>().Select(Print)) + "]";
        }

        public static string PrintAllR(IEnumerable values)
        {
            return PrintAll(values);
        }
    }

}
