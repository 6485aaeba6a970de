// Own code: the universal data binding that the frame's views and presenters use, written from its callers.
using System;

namespace Valvavel.Core.Presentation.UniversalDataBinding
{
    /// <summary>
    /// A model method (no parameters) that the view runs by the action's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class BindingActionAttribute : Attribute
    {
        private readonly string _name;

        public BindingActionAttribute(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }
    }
}
