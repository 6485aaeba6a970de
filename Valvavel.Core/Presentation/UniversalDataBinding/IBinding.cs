// Own code: the universal data binding that the frame's views and presenters use, written from its callers.
using System.Collections.Generic;

namespace Valvavel.Core.Presentation.UniversalDataBinding
{
    /// <summary>
    /// One binding of a view: a model property by name; Source is its value now.
    /// </summary>
    public interface IBinding
    {
        string Name { get; }

        object Source { get; }
    }

    /// <summary>
    /// The bindings of a view by name.
    /// </summary>
    public interface IBindingDictionary : IEnumerable<KeyValuePair<string, IBinding>>
    {
        int Count { get; }

        IBinding this[string name] { get; }

        bool ContainsKey(string name);

        bool TryGetValue(string name, out IBinding binding);
    }
}
