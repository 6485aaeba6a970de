// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;

namespace Tallatix.ApplicationFrame.CompositeUI
{
    /// <summary>
    /// The services of a work item, by the type they are registered as. A service not found here is looked for
    /// in the parent work items. Services added on demand are built at their first use.
    /// </summary>
    public class ServiceCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly Dictionary<Type, Type> _onDemand = new Dictionary<Type, Type>();

        internal ServiceCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public void Add<TService>(TService serviceInstance)
        {
            Add(typeof(TService), serviceInstance);
        }

        public void Add(Type serviceType, object serviceInstance)
        {
            if (serviceInstance == null)
            {
                throw new ArgumentNullException("serviceInstance");
            }
            if (_services.ContainsKey(serviceType) || _onDemand.ContainsKey(serviceType))
            {
                throw new ArgumentException("A service of type " + serviceType.FullName + " is already registered.");
            }
            _services.Add(serviceType, serviceInstance);
            if (!(serviceInstance is WorkItem))
            {
                _workItem.BuildUp(serviceInstance, null);
            }
        }

        public TService AddNew<TService>()
        {
            return (TService)AddNew(typeof(TService), typeof(TService));
        }

        public TRegisterAs AddNew<TService, TRegisterAs>() where TService : TRegisterAs
        {
            return (TRegisterAs)AddNew(typeof(TService), typeof(TRegisterAs));
        }

        /// <summary>
        /// Builds the service in this work item and registers it. A work item built as a service becomes a child
        /// of this one.
        /// </summary>
        public object AddNew(Type serviceType, Type registerAs)
        {
            if (_services.ContainsKey(registerAs) || _onDemand.ContainsKey(registerAs))
            {
                throw new ArgumentException("A service of type " + registerAs.FullName + " is already registered.");
            }
            object service = _workItem.Construct(serviceType);
            _services.Add(registerAs, service);
            _workItem.BuildUp(service, null);
            return service;
        }

        public void AddOnDemand<TService>()
        {
            AddOnDemand(typeof(TService), typeof(TService));
        }

        public void AddOnDemand<TService, TRegisterAs>()
        {
            AddOnDemand(typeof(TService), typeof(TRegisterAs));
        }

        public void AddOnDemand(Type serviceType, Type registerAs)
        {
            if (_services.ContainsKey(registerAs) || _onDemand.ContainsKey(registerAs))
            {
                throw new ArgumentException("A service of type " + registerAs.FullName + " is already registered.");
            }
            _onDemand.Add(registerAs, serviceType);
        }

        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService), false);
        }

        public TService Get<TService>(bool ensureExists)
        {
            return (TService)Get(typeof(TService), ensureExists);
        }

        public object Get(Type serviceType)
        {
            return Get(serviceType, false);
        }

        public object Get(Type serviceType, bool ensureExists)
        {
            for (ServiceCollection services = this; services != null;
                 services = services._workItem.Parent != null ? services._workItem.Parent.Services : null)
            {
                object service = services.GetLocal(serviceType);
                if (service != null)
                {
                    return service;
                }
            }
            if (ensureExists)
            {
                throw new ServiceMissingException(serviceType);
            }
            return null;
        }

        public bool Contains<TService>()
        {
            return Contains(typeof(TService));
        }

        public bool Contains(Type serviceType)
        {
            return _services.ContainsKey(serviceType) || _onDemand.ContainsKey(serviceType);
        }

        public void Remove<TService>()
        {
            Remove(typeof(TService));
        }

        public void Remove(Type serviceType)
        {
            _onDemand.Remove(serviceType);
            _services.Remove(serviceType);
        }

        private object GetLocal(Type serviceType)
        {
            object service;
            if (_services.TryGetValue(serviceType, out service))
            {
                return service;
            }
            Type implementation;
            if (_onDemand.TryGetValue(serviceType, out implementation))
            {
                _onDemand.Remove(serviceType);
                return AddNew(implementation, serviceType);
            }
            return null;
        }
    }

    /// <summary>
    /// Thrown when a required service is registered in none of the work items.
    /// </summary>
    public class ServiceMissingException : Exception
    {
        public ServiceMissingException(Type serviceType)
            : base("The service " + serviceType.FullName + " is not registered.")
        {
        }
    }
}
