// Own code: the universal data binding that the frame's views and presenters use, written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valvavel.Core.Presentation.UniversalDataBinding.Component;

namespace Valvavel.Core.Presentation.UniversalDataBinding
{
    /// <summary>
    /// Binds the controls of a view to its model. Each control has a binding text of entries
    /// "ControlProperty=ModelPath" (separated by ';'): where the model path names a [BindingAction] of the model
    /// and the control property an event, the event runs the action; else the control property is bound to the
    /// model path. The bindings are applied when the model provider is set (or at EndInit).
    /// </summary>
    public class DataBindingComponent : System.ComponentModel.Component, ISupportInitialize
    {
        private readonly Dictionary<Control, string> _texts = new Dictionary<Control, string>();
        private readonly BindingDictionary _bindingDictionary = new BindingDictionary();
        private readonly List<KeyValuePair<Control, Binding>> _controlBindings = new List<KeyValuePair<Control, Binding>>();
        private readonly List<Action> _unhooks = new List<Action>();
        private IModelProvider _modelProvider;
        private bool _initializing;

        public DataBindingComponent()
        {
        }

        public DataBindingComponent(IContainer container)
        {
            container.Add(this);
        }

        public Form ParentForm { get; set; }

        public IModelProvider ModelProvider
        {
            get { return _modelProvider; }
            set
            {
                _modelProvider = value;
                if (!_initializing)
                {
                    Apply();
                }
            }
        }

        public IBindingDictionary BindingDictionary { get { return _bindingDictionary; } }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            Apply();
        }

        public void SetLuxDataBinding(Control control, string value)
        {
            _texts[control] = value;
            if (!_initializing && Model != null)
            {
                Apply(control, value);
            }
        }

        public string GetLuxDataBinding(Control control)
        {
            string value;
            return _texts.TryGetValue(control, out value) ? value : null;
        }

        /// <summary>
        /// Runs the model's [BindingAction] of that name; false when the model has none.
        /// </summary>
        public bool RunAction(string actionName)
        {
            MethodInfo method = FindAction(actionName);
            if (method == null)
            {
                return false;
            }
            method.Invoke(Model, null);
            return true;
        }

        private IModel Model
        {
            get { return _modelProvider != null ? _modelProvider.Model : null; }
        }

        private MethodInfo FindAction(string actionName)
        {
            IModel model = Model;
            if (model == null)
            {
                return null;
            }
            return model.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.GetParameters().Length == 0 &&
                                     m.GetCustomAttributes(typeof(BindingActionAttribute), true)
                                      .Cast<BindingActionAttribute>().Any(a => a.Name == actionName));
        }

        private void Apply()
        {
            Release();
            if (Model == null)
            {
                return;
            }
            foreach (KeyValuePair<Control, string> pair in _texts.ToList())
            {
                Apply(pair.Key, pair.Value);
            }
        }

        private void Apply(Control control, string text)
        {
            foreach (ComponentBindingEntry entry in ComponentBindingEntry.Parse(text))
            {
                EventInfo controlEvent = control.GetType().GetEvent(entry.ControlProperty);
                if (controlEvent != null && FindAction(entry.ModelPath) != null)
                {
                    string actionName = entry.ModelPath;
                    EventHandler handler = (sender, e) => RunAction(actionName);
                    Delegate typed = Delegate.CreateDelegate(controlEvent.EventHandlerType, handler.Target, handler.Method);
                    controlEvent.AddEventHandler(control, typed);
                    _unhooks.Add(() => controlEvent.RemoveEventHandler(control, typed));
                    continue;
                }
                if (!_bindingDictionary.ContainsKey(entry.BindingName))
                {
                    _bindingDictionary.Add(new ModelBinding(Model, entry.BindingName));
                }
                Binding binding = control.DataBindings.Add(entry.ControlProperty, Model, entry.ModelPath, true,
                                                            DataSourceUpdateMode.OnPropertyChanged);
                _controlBindings.Add(new KeyValuePair<Control, Binding>(control, binding));
            }
        }

        private void Release()
        {
            foreach (Action unhook in _unhooks)
            {
                unhook();
            }
            _unhooks.Clear();
            foreach (KeyValuePair<Control, Binding> pair in _controlBindings)
            {
                pair.Key.DataBindings.Remove(pair.Value);
            }
            _controlBindings.Clear();
            _bindingDictionary.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Release();
                _texts.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
