// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;

namespace Tallatix.ApplicationFrame.CompositeUI.Commands
{
    /// <summary>
    /// Which command adapter serves which type of invoker.
    /// </summary>
    public interface ICommandAdapterMapService
    {
        void Register(Type invokerType, Type adapterType);

        void UnRegister(Type invokerType);

        CommandAdapter CreateAdapter(Type invokerType);
    }

    public class CommandAdapterMapService : ICommandAdapterMapService
    {
        private readonly Dictionary<Type, Type> _map = new Dictionary<Type, Type>();

        public void Register(Type invokerType, Type adapterType)
        {
            if (!typeof(CommandAdapter).IsAssignableFrom(adapterType))
            {
                throw new ArgumentException(adapterType.FullName + " is no command adapter.", "adapterType");
            }
            _map[invokerType] = adapterType;
        }

        public void UnRegister(Type invokerType)
        {
            _map.Remove(invokerType);
        }

        /// <summary>
        /// The adapter registered for the type or its nearest base type; null when there is none.
        /// </summary>
        public CommandAdapter CreateAdapter(Type invokerType)
        {
            for (Type type = invokerType; type != null; type = type.BaseType)
            {
                Type adapterType;
                if (_map.TryGetValue(type, out adapterType))
                {
                    return (CommandAdapter)Activator.CreateInstance(adapterType);
                }
            }
            return null;
        }
    }
}
