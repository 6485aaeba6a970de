// Own code: the frame's object builder (dependency injection), written from its callers in the frame's parts.
using System;

namespace Tallatix.ApplicationFrame.ObjectBuilder
{
    /// <summary>
    /// A parameter or property that the builder fills with a new object built in the same work item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class CreateNewAttribute : Attribute
    {
    }
}
