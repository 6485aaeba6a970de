// Own code: the frame's composite-UI framework (work items, services, event broker, workspaces, commands),
// written from its callers in the frame's parts (106-110, 025, 029, 112).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI.Collections;
using Tallatix.ApplicationFrame.CompositeUI.Commands;
using Tallatix.ApplicationFrame.CompositeUI.EventBroker;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;
using Tallatix.ApplicationFrame.CompositeUI.UIElements;
using Tallatix.ApplicationFrame.ObjectBuilder;

namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// A unit of the application: holds its services, items (objects, smart parts, workspaces, child work items),
    /// state and smart-part dependencies, and builds the objects added to it, filling their dependencies and
    /// joining their event publications, subscriptions and command handlers.
    /// </summary>
    public class WorkItem : IBuilderAware, IDisposable
    {
        private readonly Dictionary<string, object> _objects = new Dictionary<string, object>();
        private readonly ServiceCollection _services;
        private readonly ManagedObjectCollection<object> _items;
        private readonly ManagedObjectCollection<WorkItem> _workItems;
        private readonly ManagedObjectCollection<object> _smartParts;
        private readonly ManagedObjectCollection<IWorkspace> _workspaces;
        private readonly State _state = new State();
        private readonly SmartPartDependencies _smartPartDependencies = new SmartPartDependencies();
        private UIExtensionSiteCollection _uiExtensionSites;
        private EventTopicCollection _eventTopics;
        private CommandCollection _commands;
        private WorkItem _parent;
        private string _id = Guid.NewGuid().ToString();
        private WorkItemStatus _status = WorkItemStatus.Inactive;

        public WorkItem()
        {
            _services = new ServiceCollection(this);
            _items = new ManagedObjectCollection<object>(this, o => true, false);
            _workItems = new ManagedObjectCollection<WorkItem>(this, o => o is WorkItem, false);
            _smartParts = new ManagedObjectCollection<object>(this, o => o is Control && !(o is IWorkspace), false);
            _workspaces = new ManagedObjectCollection<IWorkspace>(this, o => o is IWorkspace, true);
            EventTopics.Join(_smartPartDependencies, this);
        }

        public string ID { get { return _id; } }

        public WorkItem Parent { get { return _parent; } }

        public WorkItem RootWorkItem { get { return _parent == null ? this : _parent.RootWorkItem; } }

        public WorkItemStatus Status { get { return _status; } }

        public ServiceCollection Services { get { return _services; } }

        public ManagedObjectCollection<object> Items { get { return _items; } }

        public ManagedObjectCollection<WorkItem> WorkItems { get { return _workItems; } }

        public ManagedObjectCollection<object> SmartParts { get { return _smartParts; } }

        public ManagedObjectCollection<IWorkspace> Workspaces { get { return _workspaces; } }

        public State State { get { return _state; } }

        public SmartPartDependencies SmartPartDependencies { get { return _smartPartDependencies; } }

        /// <summary>
        /// Sites, topics and commands are shared by the whole tree of work items and live in the root.
        /// </summary>
        public UIExtensionSiteCollection UIExtensionSites
        {
            get
            {
                WorkItem root = RootWorkItem;
                return root._uiExtensionSites ?? (root._uiExtensionSites = new UIExtensionSiteCollection(root));
            }
        }

        public EventTopicCollection EventTopics
        {
            get
            {
                WorkItem root = RootWorkItem;
                return root._eventTopics ?? (root._eventTopics = new EventTopicCollection());
            }
        }

        public CommandCollection Commands
        {
            get
            {
                WorkItem root = RootWorkItem;
                return root._commands ?? (root._commands = new CommandCollection(root));
            }
        }

        internal IDictionary<string, object> Objects { get { return _objects; } }

        /// <summary>
        /// Starts the work item.
        /// </summary>
        public void Run()
        {
            _status = WorkItemStatus.Active;
            OnRunStarted();
        }

        protected virtual void OnRunStarted()
        {
        }

        public virtual void OnBuiltUp(string id)
        {
            if (id != null)
            {
                _id = id;
            }
        }

        public virtual void OnTearingDown()
        {
        }

        /// <summary>
        /// Ends the work item: its items are torn down and it leaves its parent.
        /// </summary>
        public void Terminate()
        {
            if (_status == WorkItemStatus.Terminated)
            {
                return;
            }
            _status = WorkItemStatus.Terminated;
            foreach (object item in _objects.Values.ToList())
            {
                TearDown(item);
            }
            _objects.Clear();
            if (_parent != null)
            {
                _parent.Remove(this);
            }
        }

        public void DoDispose()
        {
            Dispose();
        }

        public void Dispose()
        {
            Terminate();
        }

        /// <summary>
        /// Builds a new object of the type in this work item and adds it under the id.
        /// </summary>
        internal object AddNew(Type type, string id)
        {
            object obj = Construct(type);
            return Add(obj, id);
        }

        internal object Add(object obj, string id)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("item");
            }
            if (id == null)
            {
                WorkItem workItem = obj as WorkItem;
                id = workItem != null ? workItem.ID : Guid.NewGuid().ToString();
            }
            if (_objects.ContainsKey(id))
            {
                throw new ArgumentException("An item with the id '" + id + "' is already in the work item.", "id");
            }
            _objects.Add(id, obj);
            BuildUp(obj, id);
            return obj;
        }

        internal bool Remove(object obj)
        {
            foreach (KeyValuePair<string, object> pair in _objects)
            {
                if (ReferenceEquals(pair.Value, obj))
                {
                    _objects.Remove(pair.Key);
                    TearDown(obj);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates an object through its injection constructor (or its only, or parameterless one), filling
        /// the parameters from this work item.
        /// </summary>
        internal object Construct(Type type)
        {
            ConstructorInfo[] ctors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
            ConstructorInfo ctor = ctors.FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                ?? ctors.FirstOrDefault(c => c.GetParameters().Length == 0)
                ?? ctors.FirstOrDefault();
            if (ctor == null)
            {
                return Activator.CreateInstance(type);
            }
            object[] args = ctor.GetParameters()
                .Select(p => Resolve(p.ParameterType,
                                     (CreateNewAttribute)Attribute.GetCustomAttribute(p, typeof(CreateNewAttribute)),
                                     (ServiceDependencyAttribute)Attribute.GetCustomAttribute(p, typeof(ServiceDependencyAttribute))))
                .ToArray();
            return ctor.Invoke(args);
        }

        private object Resolve(Type type, CreateNewAttribute createNew, ServiceDependencyAttribute dependency)
        {
            if (createNew != null)
            {
                return AddNew(type, null);
            }
            Type serviceType = dependency != null && dependency.Type != null ? dependency.Type : type;
            if (typeof(WorkItem).IsAssignableFrom(serviceType) && serviceType.IsInstanceOfType(this))
            {
                return this;
            }
            return Services.Get(serviceType, dependency != null && dependency.Required);
        }

        /// <summary>
        /// Fills an object's dependencies and joins it to the event broker and the commands of this work item.
        /// </summary>
        internal void BuildUp(object obj, string id)
        {
            WorkItem child = obj as WorkItem;
            if (child != null && child != this)
            {
                child._parent = this;
                child._eventTopics = null;
                EventTopics.Join(child._smartPartDependencies, child);
            }
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                CreateNewAttribute createNew = (CreateNewAttribute)Attribute.GetCustomAttribute(property, typeof(CreateNewAttribute));
                ServiceDependencyAttribute dependency = (ServiceDependencyAttribute)Attribute.GetCustomAttribute(property, typeof(ServiceDependencyAttribute));
                if (createNew != null || dependency != null)
                {
                    property.SetValue(obj, Resolve(property.PropertyType, createNew, dependency), null);
                }
                else if (property.IsDefined(typeof(SmartPartDependenciesListDependencyAttribute), true))
                {
                    property.SetValue(obj, SmartPartDependencies, null);
                }
            }
            EventTopics.Join(obj, this);
            Commands.Join(obj);
            Control control = obj as Control;
            if (control != null)
            {
                AddWorkspaces(control);
            }
            IBuilderAware aware = obj as IBuilderAware;
            if (aware != null)
            {
                aware.OnBuiltUp(id);
            }
        }

        /// <summary>
        /// The workspaces that a control (a shell, a view) holds become workspaces of the work item, by their names.
        /// </summary>
        private void AddWorkspaces(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is IWorkspace && !_objects.Values.Contains(child))
                {
                    string name = string.IsNullOrEmpty(child.Name) || _objects.ContainsKey(child.Name) ? null : child.Name;
                    Add(child, name);
                }
                else
                {
                    AddWorkspaces(child);
                }
            }
        }

        private void TearDown(object obj)
        {
            EventTopics.Leave(obj);
            Commands.Leave(obj);
            IBuilderAware aware = obj as IBuilderAware;
            if (aware != null)
            {
                aware.OnTearingDown();
            }
            WorkItem child = obj as WorkItem;
            if (child != null && child != this)
            {
                child.Terminate();
            }
        }
    }

    public enum WorkItemStatus
    {
        Inactive,
        Active,
        Terminated
    }
}
