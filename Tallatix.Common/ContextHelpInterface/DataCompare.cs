// Own code: writes an update-guarantee value into the context help's application values under
// "datacompare.UpdateGuarantee.<name>" (read back by 122's settings dialog), written from its callers (091).
using System;
using System.Globalization;
using LxContextHelpManagerLib;

namespace Tallatix.Common.ContextHelpInterface
{
    public static class DataCompare
    {
        public const string Prefix = "datacompare.UpdateGuarantee.";

        /// <summary>
        /// Numbers and text are stored as invariant text, a flag as "1" or "0".
        /// </summary>
        public static void SetDataCompareValue(ILXContextHelpManager contextHelp, DataCompareName name, object value)
        {
            string text = value is bool ? ((bool)value ? "1" : "0") : Convert.ToString(value, CultureInfo.InvariantCulture);
            contextHelp.SetApplicationValue(Prefix + name, text);
        }
    }
}
