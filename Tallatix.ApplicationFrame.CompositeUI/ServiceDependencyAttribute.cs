// Own code: the frame's composite-UI framework (the builder's dependency injection), written from its callers in the frame's parts.
using System;

namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// A parameter or property that the builder fills with a service of the work item
    /// (the work item itself where the type is a work item).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
        private bool _required;

        /// <summary>
        /// The type the service is registered as; the declared type when null.
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// A missing required service throws; a missing optional one (the default, as the presenters test their
        /// services for null) leaves null.
        /// </summary>
        public bool Required { get { return _required; } set { _required = value; } }
    }
}
