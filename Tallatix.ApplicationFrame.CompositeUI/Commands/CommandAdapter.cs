// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;

namespace Tallatix.ApplicationFrame.CompositeUI.Commands
{
    /// <summary>
    /// Joins invokers to commands: an invoker's event runs the commands, a command's change reaches the invokers.
    /// </summary>
    public abstract class CommandAdapter
    {
        private readonly List<Command> _commands = new List<Command>();

        public IList<Command> Commands { get { return _commands.AsReadOnly(); } }

        public abstract void AddInvoker(object invoker, string eventName);

        public abstract void RemoveInvoker(object invoker, string eventName);

        public virtual void BindCommand(Command command)
        {
            _commands.Add(command);
            command.Changed += CommandChanged;
            OnCommandChanged(command);
        }

        public virtual void UnbindCommand(Command command)
        {
            _commands.Remove(command);
            command.Changed -= CommandChanged;
        }

        protected virtual void FireCommand()
        {
            foreach (Command command in _commands.ToArray())
            {
                command.Execute();
            }
        }

        protected virtual void OnCommandChanged(Command command)
        {
        }

        private void CommandChanged(object sender, EventArgs e)
        {
            OnCommandChanged((Command)sender);
        }
    }

    /// <summary>
    /// A command adapter for invokers of one type whose named events run the command.
    /// </summary>
    public class EventCommandAdapter<TInvoker> : CommandAdapter
    {
        private readonly Dictionary<TInvoker, List<string>> _invokers = new Dictionary<TInvoker, List<string>>();

        public EventCommandAdapter()
        {
        }

        public EventCommandAdapter(TInvoker invoker, string eventName)
        {
            AddInvoker(invoker, eventName);
        }

        public IDictionary<TInvoker, List<string>> Invokers { get { return _invokers; } }

        public override void AddInvoker(object invoker, string eventName)
        {
            TInvoker typed = (TInvoker)invoker;
            System.Reflection.EventInfo info = invoker.GetType().GetEvent(eventName);
            if (info == null)
            {
                throw new ArgumentException("The invoker has no event " + eventName + ".", "eventName");
            }
            info.AddEventHandler(invoker, Handler(info.EventHandlerType));
            List<string> events;
            if (!_invokers.TryGetValue(typed, out events))
            {
                _invokers.Add(typed, events = new List<string>());
            }
            events.Add(eventName);
        }

        public override void RemoveInvoker(object invoker, string eventName)
        {
            List<string> events;
            if (!(invoker is TInvoker) || !_invokers.TryGetValue((TInvoker)invoker, out events) || !events.Remove(eventName))
            {
                return;
            }
            System.Reflection.EventInfo info = invoker.GetType().GetEvent(eventName);
            info.RemoveEventHandler(invoker, Handler(info.EventHandlerType));
            if (events.Count == 0)
            {
                _invokers.Remove((TInvoker)invoker);
            }
        }

        private Delegate Handler(Type eventHandlerType)
        {
            return Delegate.CreateDelegate(eventHandlerType, this,
                GetType().GetMethod("InvokerEventHandler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
        }

        protected void InvokerEventHandler(object sender, EventArgs e)
        {
            FireCommand();
        }
    }
}
