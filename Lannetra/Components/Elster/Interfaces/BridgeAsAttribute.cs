/*
 * Declares an attribute allowed on any code element, holding one name fixed at construction.
 */
using System;

namespace Lannetra.Components.Elster.Interfaces
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class BridgeAsAttribute : Attribute
    {
        public string Name { get; private set; }

        public BridgeAsAttribute(string name)
        {
            Name = name;
        }
    }
}
