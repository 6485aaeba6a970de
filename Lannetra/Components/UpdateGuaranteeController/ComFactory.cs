// Own code: creates the COM servers that 091 uses (context help manager) by their class, written from its callers.
using System;

namespace Lannetra.Components.UpdateGuaranteeController
{
    internal static class ComFactory
    {
        public static T CreateComObject<T>() where T : class
        {
            return (T)Activator.CreateInstance(typeof(T));
        }
    }
}
