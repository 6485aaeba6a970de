// Own code: the universal data binding that the frame's views and presenters use, written from its callers.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Valvavel.Core.Presentation.UniversalDataBinding.Component
{
    /// <summary>
    /// A binding to a property of the model; its source is read from the model each time.
    /// </summary>
    public class ModelBinding : IBinding
    {
        private readonly object _model;
        private readonly PropertyInfo _property;

        public ModelBinding(object model, string name)
        {
            _model = model;
            Name = name;
            _property = model.GetType().GetProperty(name);
        }

        public string Name { get; private set; }

        public object Source
        {
            get { return _property != null ? _property.GetValue(_model, null) : null; }
        }
    }

    public class BindingDictionary : IBindingDictionary
    {
        private readonly Dictionary<string, IBinding> _bindings = new Dictionary<string, IBinding>();

        public int Count { get { return _bindings.Count; } }

        public IBinding this[string name] { get { return _bindings[name]; } }

        public void Add(IBinding binding)
        {
            _bindings[binding.Name] = binding;
        }

        public void Clear()
        {
            _bindings.Clear();
        }

        public bool ContainsKey(string name)
        {
            return _bindings.ContainsKey(name);
        }

        public bool TryGetValue(string name, out IBinding binding)
        {
            return _bindings.TryGetValue(name, out binding);
        }

        public IEnumerator<KeyValuePair<string, IBinding>> GetEnumerator()
        {
            return _bindings.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
