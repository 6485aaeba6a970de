using System;
using System.Linq;
using Lannetra.Components.Elster.Interfaces;

namespace Lannetra.Components.Elster.Objects
{
    /// <summary>
    /// The string an enum value is handed to the Elster module as: the name in its [BridgeAs] attribute, else the
    /// value's own name.
    /// </summary>
    public static class BridgeStringExtensions
    {
        public static string GetBridgeString(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var bridgeAs = field == null ? null : field.GetCustomAttributes(typeof(BridgeAsAttribute), false).Cast<BridgeAsAttribute>().FirstOrDefault();
            return bridgeAs == null ? value.ToString() : bridgeAs.Name;
        }
    }
}
