// Own code: missing helpers of this part, written from their caller MainWorkflow40.
using System.Collections.Generic;
using System.Linq;
using Lannetra.Components.Telemetry;

namespace Tallatix.Components.UI.Startpage
{
    /// <summary>
    /// Records in the product's usage statistics which additional functions of a start page are shown and used
    /// (nothing where no statistics session runs).
    /// </summary>
    internal static class TelemetryMeasurement
    {
        public static void MeasureUsedAdditionalFunctions(string startpage, string itemId)
        {
            Telemetry telemetry = Telemetry.GetCurrentInstance();
            if (telemetry != null)
            {
                telemetry.AddRecord(new Record("Startpage.UsedFunction." + startpage, new Field(itemId, 1, AggregationType.Sum)), true);
            }
        }

        public static void MeasureActiveAdditionalFunctions(string startpage, List<FunctionItem> functions)
        {
            Telemetry telemetry = Telemetry.GetCurrentInstance();
            if (telemetry != null)
            {
                telemetry.AddRecord(new Record("Startpage.ActiveFunctions." + startpage,
                    functions.Select(f => new Field(f.ID, f.Visible ? 1 : 0, AggregationType.Sum)).ToArray()), false);
            }
        }
    }
}
