// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;

namespace Tallatix.ApplicationFrame.CompositeUI.Commands
{
    public enum CommandStatus
    {
        Enabled,
        Disabled,
        Unavailable
    }

    /// <summary>
    /// A named command: its invokers (menu items, buttons...) are joined through command adapters, and running
    /// it calls the [CommandHandler] methods registered for its name.
    /// </summary>
    public class Command
    {
        private readonly string _name;
        private readonly WorkItem _workItem;
        private readonly List<CommandAdapter> _adapters = new List<CommandAdapter>();
        private CommandStatus _status = CommandStatus.Enabled;

        public Command(string name, WorkItem workItem)
        {
            _name = name;
            _workItem = workItem;
        }

        public string Name { get { return _name; } }

        public event EventHandler ExecuteAction;

        public event EventHandler Changed;

        public CommandStatus Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    if (Changed != null)
                    {
                        Changed(this, EventArgs.Empty);
                    }
                }
            }
        }

        public IList<CommandAdapter> Adapters { get { return _adapters.AsReadOnly(); } }

        /// <summary>
        /// Runs the handlers, unless the command is not enabled.
        /// </summary>
        public virtual void Execute()
        {
            if (_status == CommandStatus.Enabled && ExecuteAction != null)
            {
                ExecuteAction(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Joins an invoker's event to the command through the adapter that the adapter map service names for
        /// the invoker's type.
        /// </summary>
        public void AddInvoker(object invoker, string eventName)
        {
            ICommandAdapterMapService mapService = _workItem.Services.Get<ICommandAdapterMapService>(true);
            CommandAdapter adapter = mapService.CreateAdapter(invoker.GetType());
            if (adapter == null)
            {
                throw new InvalidOperationException("No command adapter is registered for " + invoker.GetType().FullName + ".");
            }
            adapter.AddInvoker(invoker, eventName);
            AddCommandAdapter(adapter);
        }

        public void RemoveInvoker(object invoker, string eventName)
        {
            foreach (CommandAdapter adapter in _adapters.ToArray())
            {
                adapter.RemoveInvoker(invoker, eventName);
            }
        }

        public void AddCommandAdapter(CommandAdapter adapter)
        {
            _adapters.Add(adapter);
            adapter.BindCommand(this);
        }

        public void RemoveCommandAdapter(CommandAdapter adapter)
        {
            _adapters.Remove(adapter);
            adapter.UnbindCommand(this);
        }
    }

    /// <summary>
    /// A method (object sender, EventArgs e) that runs when the named command is executed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandHandlerAttribute : Attribute
    {
        private readonly string _commandName;

        public CommandHandlerAttribute(string commandName)
        {
            _commandName = commandName;
        }

        public string CommandName { get { return _commandName; } }
    }
}
