// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;

namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// A class that the module loader registers as a service of the root work item when it loads the module
    /// that holds it, as the type given (its own type when none is).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ServiceAttribute : Attribute
    {
        private readonly Type _registerAs;

        public ServiceAttribute()
        {
        }

        public ServiceAttribute(Type registerAs)
        {
            _registerAs = registerAs;
        }

        public Type RegisterAs { get { return _registerAs; } }

        /// <summary>
        /// A service on demand is built at its first use.
        /// </summary>
        public bool AddOnDemand { get; set; }
    }
}
