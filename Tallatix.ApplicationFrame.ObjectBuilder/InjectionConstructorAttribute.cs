// Own code: the frame's object builder (dependency injection), written from its callers in the frame's parts.
using System;

namespace Tallatix.ApplicationFrame.ObjectBuilder
{
    /// <summary>
    /// Marks the constructor the builder uses when a class has several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }
}
