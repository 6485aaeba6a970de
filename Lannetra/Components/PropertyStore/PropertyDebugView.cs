/*
 * Gives the debugger a small view of a Property that shows its name and the name of its property
 * type.
 */
using System;
using System.Diagnostics;

namespace Lannetra.Components.PropertyStore
{
    [DebuggerDisplay("Name = {Name}; Type = {PropertyType.Name}; Xml = {Xml}")]
    internal class PropertyDebugView
    {
        private readonly Property _property;
        public PropertyDebugView(Property property)
        {
            // Rejecting null here lets both getters dereference _property without checks.
            if (property == null)
            {
                throw new ArgumentNullException("property");
            }
            _property = property;
        }

        public string Name
        {
            get { return _property.Name; }
        }

        public string Type
        {
            get { return _property.PropertyType.Name; }
        }
    }
}
