// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Tallatix.ApplicationFrame.CompositeUI.Commands
{
    /// <summary>
    /// The commands of a tree of work items, made on first use.
    /// </summary>
    public class CommandCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<string, Command> _commands = new Dictionary<string, Command>();
        private readonly List<KeyValuePair<object, EventHandler>> _handlers = new List<KeyValuePair<object, EventHandler>>();

        internal CommandCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public Command this[string name]
        {
            get
            {
                Command command;
                if (!_commands.TryGetValue(name, out command))
                {
                    command = new Command(name, _workItem);
                    _commands.Add(name, command);
                }
                return command;
            }
        }

        public bool Contains(string name)
        {
            return _commands.ContainsKey(name);
        }

        /// <summary>
        /// Registers the object's [CommandHandler] methods with their commands.
        /// </summary>
        internal void Join(object obj)
        {
            foreach (MethodInfo method in obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                foreach (CommandHandlerAttribute attribute in method.GetCustomAttributes(typeof(CommandHandlerAttribute), true))
                {
                    EventHandler handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), obj, method);
                    this[attribute.CommandName].ExecuteAction += handler;
                    _handlers.Add(new KeyValuePair<object, EventHandler>(obj, handler));
                }
            }
        }

        internal void Leave(object obj)
        {
            foreach (KeyValuePair<object, EventHandler> pair in _handlers.ToArray())
            {
                if (pair.Key == obj)
                {
                    foreach (Command command in _commands.Values)
                    {
                        command.ExecuteAction -= pair.Value;
                    }
                    _handlers.Remove(pair);
                }
            }
        }
    }
}
